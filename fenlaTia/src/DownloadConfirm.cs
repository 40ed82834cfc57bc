/*
 * Shows the files to be updated in a grid and asks the user to confirm. The buttons' DialogResult
 * values close the form and become the ShowDialog result.
 */
namespace fenlaTia
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using ComponentFactory.Krypton.Toolkit;

    #endregion

    public class DownloadConfirm : Form
    {
        #region Fields

        IContainer components;
        KryptonDataGridView dv_grid;
        KryptonLabel kryptonLabel16;
        KryptonButton btnOk;
        KryptonButton btnCancel;
        List <DownloadFileInfo> downloadFileList;

        #endregion

        #region Constructors

        /// <summary>
        /// The list is only stored here; OnLoad binds it to the grid.
        /// </summary>
        public DownloadConfirm(List <DownloadFileInfo> dfl)
        {
            InitializeComponent();
            downloadFileList = dfl;
        }

        #endregion

        #region Methods

        void btnCancel_Click(object sender, EventArgs e)
        {
        }

        void btnOk_Click(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the controls and hooks Load to OnLoad.
        /// </summary>
        void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof (DownloadConfirm));
            dv_grid = new KryptonDataGridView();
            kryptonLabel16 = new KryptonLabel();
            btnOk = new KryptonButton();
            btnCancel = new KryptonButton();
            ((ISupportInitialize) (dv_grid)).BeginInit();
            this.SuspendLayout();
            //
            //dv_grid
            //
            this.dv_grid.GridStyles.Style = DataGridViewStyle.Sheet;
            this.dv_grid.GridStyles.StyleBackground = PaletteBackStyle.PanelAlternate;
            this.dv_grid.GridStyles.StyleColumn = GridStyle.Sheet;
            this.dv_grid.GridStyles.StyleDataCells = GridStyle.Sheet;
            this.dv_grid.GridStyles.StyleRow = GridStyle.Sheet;
            this.dv_grid.Location = new Point(12, 34);
            this.dv_grid.Name = "dv_grid";
            this.dv_grid.RowTemplate.Height = 23;
            this.dv_grid.Size = new Size(407, 188);
            this.dv_grid.StateCommon.BackStyle = PaletteBackStyle.PanelAlternate;
            this.dv_grid.StateCommon.DataCell.Border.Color1 = Color.FromArgb(((int) (((byte) (173)))), ((int) (((byte) (186)))), ((int) (((byte) (214)))));
            this.dv_grid.StateCommon.DataCell.Border.DrawBorders = ((PaletteDrawBorders.Top | PaletteDrawBorders.Bottom) | PaletteDrawBorders.Left) | PaletteDrawBorders.Right;
            this.dv_grid.StateCommon.HeaderColumn.Border.Color1 = Color.FromArgb(((int) (((byte) (173)))), ((int) (((byte) (186)))), ((int) (((byte) (214)))));
            this.dv_grid.StateCommon.HeaderColumn.Border.DrawBorders = ((PaletteDrawBorders.Top | PaletteDrawBorders.Bottom) | PaletteDrawBorders.Left) | PaletteDrawBorders.Right;
            this.dv_grid.StateCommon.HeaderRow.Border.Color1 = Color.FromArgb(((int) (((byte) (173)))), ((int) (((byte) (186)))), ((int) (((byte) (214)))));
            this.dv_grid.StateCommon.HeaderRow.Border.DrawBorders = ((PaletteDrawBorders.Top | PaletteDrawBorders.Bottom) | PaletteDrawBorders.Left) | PaletteDrawBorders.Right;
            this.dv_grid.TabIndex = 510;
            //
            //kryptonLabel16
            //
            this.kryptonLabel16.Location = new Point(12, 10);
            this.kryptonLabel16.Name = "kryptonLabel16";
            this.kryptonLabel16.Size = new Size(133, 20);
            this.kryptonLabel16.TabIndex = 509;
            this.kryptonLabel16.Values.Text = "需要进行升级的文件列表";
            //
            //btnOk
            //
            this.btnOk.DialogResult = DialogResult.OK;
            this.btnOk.Location = new Point(274, 228);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(70, 25);
            this.btnOk.TabIndex = 500;
            this.btnOk.Values.Text = "确  定";

            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(349, 228);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(70, 24);
            this.btnCancel.TabIndex = 507;
            this.btnCancel.Values.Text = "取  消";
            //
            // DownloadConfirm
            //
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(((int) (((byte) (232)))), ((int) (((byte) (245)))), ((int) (((byte) (254)))));
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(431, 262);
            this.Controls.Add(this.dv_grid);
            this.Controls.Add(this.kryptonLabel16);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Icon = ((Icon) (resources.GetObject("$this.Icon")));
            this.Name = "DownloadConfirm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "";
            this.Load += new EventHandler(OnLoad);
            ((ISupportInitialize) (this.dv_grid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Setting DataSource makes the grid generate one column per public property of the items,
        /// so these indices need at least five columns. The first two are hidden; the next three
        /// get captions for file name, size in bytes and modified date, and the last fills the
        /// remaining width.
        /// </summary>
        void OnLoad(object sender, EventArgs e)
        {
            this.dv_grid.DataSource = downloadFileList;
            this.dv_grid.Columns[0].Visible = false;
            this.dv_grid.Columns[1].Visible = false;
            this.dv_grid.Columns[2].HeaderText="更新文件名";
            this.dv_grid.Columns[3].HeaderText = "大小（字节）";
            this.dv_grid.Columns[4].HeaderText = "修改日期";
            this.dv_grid.Columns[4].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            Activate();
            Focus();
        }

        #endregion
    }
}
