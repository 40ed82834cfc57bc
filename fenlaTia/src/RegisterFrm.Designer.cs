namespace fenlaTia
{
    partial class RegisterFrm
    {
        /// <summary>
        /// 设计器所需的变量。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RegisterFrm));
            this.kryptonGroupBox1 = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
            this.txtsn = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.txtpccode = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.txtprocode = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.txtcomcode = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonLabel4 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel8 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel6 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lc = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.txtcomname = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.lblMessage = new System.Windows.Forms.Label();
            this.btn_ok = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.btn_exit = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupBox1)).BeginInit();
            this.kryptonGroupBox1.Panel.SuspendLayout();
            this.kryptonGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // kryptonGroupBox1
            // 
            this.kryptonGroupBox1.CaptionStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.ItalicControl;
            this.kryptonGroupBox1.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlLow;
            this.kryptonGroupBox1.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.ControlLow;
            this.kryptonGroupBox1.Location = new System.Drawing.Point(14, 5);
            this.kryptonGroupBox1.Name = "kryptonGroupBox1";
            // 
            // kryptonGroupBox1.Panel
            // 
            this.kryptonGroupBox1.Panel.Controls.Add(this.txtsn);
            this.kryptonGroupBox1.Panel.Controls.Add(this.txtpccode);
            this.kryptonGroupBox1.Panel.Controls.Add(this.txtprocode);
            this.kryptonGroupBox1.Panel.Controls.Add(this.txtcomcode);
            this.kryptonGroupBox1.Panel.Controls.Add(this.kryptonLabel4);
            this.kryptonGroupBox1.Panel.Controls.Add(this.kryptonLabel8);
            this.kryptonGroupBox1.Panel.Controls.Add(this.kryptonLabel6);
            this.kryptonGroupBox1.Panel.Controls.Add(this.lc);
            this.kryptonGroupBox1.Panel.Controls.Add(this.txtcomname);
            this.kryptonGroupBox1.Panel.Controls.Add(this.kryptonLabel1);
            this.kryptonGroupBox1.Panel.Controls.Add(this.lblMessage);
            this.kryptonGroupBox1.Size = new System.Drawing.Size(306, 187);
            this.kryptonGroupBox1.StateCommon.Back.Color1 = System.Drawing.Color.White;
            this.kryptonGroupBox1.StateCommon.Back.Color2 = System.Drawing.Color.FromArgb(((int)(((byte)(239)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.kryptonGroupBox1.TabIndex = 20;
            this.kryptonGroupBox1.Text = "序列号设置";
            this.kryptonGroupBox1.Values.Heading = "";
            // 
            // txtsn
            // 
            this.txtsn.Location = new System.Drawing.Point(82, 131);
            this.txtsn.Name = "txtsn";
            this.txtsn.Size = new System.Drawing.Size(200, 23);
            this.txtsn.TabIndex = 232;
            // 
            // txtpccode
            // 
            this.txtpccode.Location = new System.Drawing.Point(82, 99);
            this.txtpccode.Name = "txtpccode";
            this.txtpccode.ReadOnly = true;
            this.txtpccode.Size = new System.Drawing.Size(200, 23);
            this.txtpccode.TabIndex = 231;
            // 
            // txtprocode
            // 
            this.txtprocode.Location = new System.Drawing.Point(82, 66);
            this.txtprocode.Name = "txtprocode";
            this.txtprocode.Size = new System.Drawing.Size(200, 23);
            this.txtprocode.TabIndex = 230;
            // 
            // txtcomcode
            // 
            this.txtcomcode.Location = new System.Drawing.Point(82, 35);
            this.txtcomcode.Name = "txtcomcode";
            this.txtcomcode.Size = new System.Drawing.Size(200, 23);
            this.txtcomcode.TabIndex = 229;
            // 
            // kryptonLabel4
            // 
            this.kryptonLabel4.Location = new System.Drawing.Point(26, 99);
            this.kryptonLabel4.Name = "kryptonLabel4";
            this.kryptonLabel4.Size = new System.Drawing.Size(60, 19);
            this.kryptonLabel4.TabIndex = 228;
            this.kryptonLabel4.Values.Text = "产品代码";
            // 
            // kryptonLabel8
            // 
            this.kryptonLabel8.Location = new System.Drawing.Point(27, 131);
            this.kryptonLabel8.Name = "kryptonLabel8";
            this.kryptonLabel8.Size = new System.Drawing.Size(60, 19);
            this.kryptonLabel8.TabIndex = 215;
            this.kryptonLabel8.Values.Text = "序列号：";
            // 
            // kryptonLabel6
            // 
            this.kryptonLabel6.Location = new System.Drawing.Point(14, 66);
            this.kryptonLabel6.Name = "kryptonLabel6";
            this.kryptonLabel6.Size = new System.Drawing.Size(72, 19);
            this.kryptonLabel6.TabIndex = 213;
            this.kryptonLabel6.Values.Text = "产品码:";
            // 
            // lc
            // 
            this.lc.Location = new System.Drawing.Point(13, 35);
            this.lc.Name = "lc";
            this.lc.Size = new System.Drawing.Size(72, 19);
            this.lc.TabIndex = 210;
            this.lc.Values.Text = "公司代码:";
            // 
            // txtcomname
            // 
            this.txtcomname.Location = new System.Drawing.Point(82, 3);
            this.txtcomname.Name = "txtcomname";
            this.txtcomname.Size = new System.Drawing.Size(200, 23);
            this.txtcomname.TabIndex = 206;
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.Location = new System.Drawing.Point(13, 3);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Size = new System.Drawing.Size(72, 19);
            this.kryptonLabel1.TabIndex = 205;
            this.kryptonLabel1.Values.Text = "公司名称:";
            // 
            // lblMessage
            // 
            this.lblMessage.AutoSize = true;
            this.lblMessage.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblMessage.Location = new System.Drawing.Point(459, 2);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(0, 21);
            this.lblMessage.TabIndex = 204;
            // 
            // btn_ok
            // 
            this.btn_ok.Location = new System.Drawing.Point(174, 200);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(70, 25);
            this.btn_ok.TabIndex = 21;
            this.btn_ok.Values.Text = "确定(&Y)";
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // btn_exit
            // 
            this.btn_exit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_exit.Location = new System.Drawing.Point(247, 200);
            this.btn_exit.Name = "btn_exit";
            this.btn_exit.Size = new System.Drawing.Size(70, 25);
            this.btn_exit.TabIndex = 22;
            this.btn_exit.Values.Text = "退出(&T)";
            this.btn_exit.Click += new System.EventHandler(this.btn_exit_Click);
            // 
            // RegisterFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(334, 230);
            this.Controls.Add(this.kryptonGroupBox1);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.btn_exit);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "RegisterFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "系统注册";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RegisterFrm_FormClosing);
            this.Load += new System.EventHandler(this.RegisterFrm_Load);
            this.kryptonGroupBox1.Panel.ResumeLayout(false);
            this.kryptonGroupBox1.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonGroupBox1)).EndInit();
            this.kryptonGroupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
