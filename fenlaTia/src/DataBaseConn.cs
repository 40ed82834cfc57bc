/*
 * Runs SQL Server queries over one SqlConnection per instance, with a connection string built from
 * SysConn.xml in the application folder. Each helper opens the connection when needed and none of
 * the shown methods closes it, so later calls reuse it. Errors are rethrown as a plain Exception
 * whose message holds the file and method names plus the inner Source and Message text.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml;
using System.Windows.Forms;

namespace fenlaTia
{
    class DataBaseConn
    {
        String str_ConnStr;

        /// <summary>
        /// Command and reader from the latest getDR call stay referenced here after it returns.
        /// </summary>
        SqlCommand sqlComm;

        SqlDataReader dr;


        /// <summary>
        /// Shared by every helper and reopened by OpenConnection when it is Closed or Broken.
        /// </summary>
        protected SqlConnection objConn;


        /// <summary>
        /// getDT and getDS overwrite its SelectCommand text on each call.
        /// </summary>
        protected SqlDataAdapter objDA;


        protected String ConnectionString;


        protected DataTable objDatatable;
      

        /// <summary>
        /// Reads SysConn.xml at once, so constructing an instance throws if that file is missing or
        /// malformed.
        /// </summary>
        public DataBaseConn()
        {            
            str_ConnStr = "";        
            ConnectionString = GetConnectionString();
            objConn = new SqlConnection(ConnectionString);
            objDA = new SqlDataAdapter("", objConn);
        }
        /// <summary>
        /// Takes the first four children of the SysConn root by position, not by name, as server,
        /// user id, password and database. Children holding h, u, p and d give
        /// "server=h;uid=u;pwd=p;database=d".
        /// </summary>
        public string GetConnectionString()
        {
            //从xml文档中获取连接字符串
            this.str_ConnStr = "";
            XmlDocument xmlDoc = new XmlDocument();
            // A null resolver keeps Load from fetching external DTDs or entities named in the
            // file.
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(Application.StartupPath+"\\SysConn.xml");//载入XML文件      
            XmlNodeList xnl = xmlDoc.SelectSingleNode("SysConn").ChildNodes; //取节点SysConn的子节点
            XmlNode xn = xnl.Item(0);//ip
            this.str_ConnStr += "server=" + xn.InnerText + ";";

            xn = xnl.Item(1);//usr
            this.str_ConnStr += "uid=" + xn.InnerText+ ";";
            
            xn = xnl.Item(2);// pwd
            this.str_ConnStr += "pwd=" + xn.InnerText +";";
            xn = xnl.Item(3);//database         
            this.str_ConnStr += "database=" + xn.InnerText;

            string str_Conn="";
            try
            {
                str_Conn = this.str_ConnStr;                
                if (str_Conn == "")
                {
                    throw new Exception("连接FTP数据库服务器XML文件SysConn.xml中的字段为空，请检查其设置");            
                }
                return str_Conn;
            }
            catch (Exception e)
            {
                throw new Exception("//********文件：DataBaseConn.cs////********方法：GetConnectionString()//********系统发生错误,从配置文件中读取变量错误////*******Source=" + e.Source.ToString() + "///******" + "Message=" + e.Message);
            }
        }


        /// <summary>
        /// A new table replaces objDatatable on each call. Both branches run the same fill; the
        /// first just opens the connection before it.
        /// </summary>
        public DataTable getDT(string Query)
        {
            try
            {
                objDatatable = new DataTable();
                if (objConn.State != ConnectionState.Open)
                {
                    OpenConnection();
                    objDA.SelectCommand.CommandText = Query;
                    objDA.Fill(objDatatable);
                }
                else
                {
                    objDA.SelectCommand.CommandText = Query;
                    objDA.Fill(objDatatable);
                }
                return objDatatable;
            }
            catch (Exception e)
            {
                throw new Exception("//********文件：DataBaseConn.cs////********方法： getDT(string Query)//********系统发生错误,连接数据库或执行SQL语句时发生异常////*******Source=" + e.Source.ToString() + "///******" + "Message=" + e.Message);
            }
        }
		public DataSet getDS(string Query)
		{
			try
			{
				DataSet objDataSet = new DataSet();
				if (objConn.State != ConnectionState.Open)
				{
					OpenConnection();
					objDA.SelectCommand.CommandText = Query;
					objDA.Fill(objDataSet);
				}
				else
				{
					objDA.SelectCommand.CommandText = Query;
					objDA.Fill(objDataSet);
				}
				return objDataSet;
			}
			catch (Exception e)
			{
                throw new Exception("//********文件：DataBaseConn.cs////********方法： getDT(string Query)//********系统发生错误,连接数据库或执行SQL语句时发生异常////*******Source=" + e.Source.ToString() + "///******" + "Message=" + e.Message);
			}
		}
        /// <summary>
        /// Builds its own adapter (the local objDA hides the field) and fills the rows into a table
        /// named name. For example, "Files" makes them ds.Tables["Files"].
        /// </summary>
        public DataSet getDS2(String Query, String name)
        {
            try
            {
                DataSet objDataSet = new DataSet();
                if (objConn.State != ConnectionState.Open)
                {
                    OpenConnection();
                    SqlDataAdapter objDA = new SqlDataAdapter(Query, objConn);
                    objDA.Fill(objDataSet, name);

                }
                else
                {
                    SqlDataAdapter objDA = new SqlDataAdapter(Query, objConn);
                    objDA.Fill(objDataSet, name);
                }
                return objDataSet;
            }
            catch (Exception e)
            {
                throw new Exception("//********文件：DataBaseConn.cs////********方法： getDT(string Query)//********系统发生错误,连接数据库或执行SQL语句时发生异常////*******Source=" + e.Source.ToString() + "///******" + "Message=" + e.Message);
            }
        }

        /// <summary>
        /// For statements that return no rows; the affected row count is discarded.
        /// </summary>
        public void getExec(string Query)
        {
            try
            {
                if (objConn.State != ConnectionState.Open)
                {
                    OpenConnection();
                }
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = objConn;
                cmd.CommandText = Query;
                cmd.ExecuteNonQuery();
            }
            catch (Exception e) 
            {
                throw new Exception("//********文件：DataBaseConn.cs////********方法： getExec(string Query)//********系统发生错误,连接数据库或执行SQL语句时发生异常////*******Source=" + e.Source.ToString() + "///******" + "Message=" + e.Message);
            }
        }

        /// <summary>
        /// Reloads the connection string from the XML before each reopen, so edits to SysConn.xml
        /// take effect the next time the connection is Closed or Broken. Any other state is left as
        /// is.
        /// </summary>
        private bool OpenConnection()
        {
            //打开数据库连接
            try
            {
                if (objConn.State == ConnectionState.Broken || objConn.State == ConnectionState.Closed)
                {
                    objConn.ConnectionString = GetConnectionString();
                    objConn.Open();
                }
                return true;
            }
            catch (Exception e)
            {
                throw new Exception("//********文件：DataBaseConn.cs////********方法： OpenConnection()//********系统发生错误,打开数据库连接时发生异常////*******Source=" + e.Source.ToString() + "///******" + "Message=" + e.Message);
            }
        }

        /// <summary>
        /// Commits on success; on any exception it rolls back, then rethrows. It opens the
        /// connection itself only when Closed, without reloading the connection string.
        /// </summary>
        public void ExecuteTransaction(string Query)
        {
            if (objConn.State == ConnectionState.Closed)
            {
                objConn.Open();
            }
           SqlTransaction myTrans= objConn.BeginTransaction();         
            try 
            {
                SqlCommand cmd = new SqlCommand();
                cmd.Connection = objConn;
                cmd.CommandText = Query;
                cmd.Transaction = myTrans;
                cmd.ExecuteNonQuery();
                myTrans.Commit();
            }
            catch(Exception ex)
            {
                myTrans.Rollback();
                throw new Exception("//********文件：DataBaseConn.cs////********方法： OpenConnection()//********系统发生错误,事务处理时发生异常////*******Source=" + ex.Source.ToString() + "///******" + "Message=" + ex.Message);           
            }
        }
 
        /// <summary>
        /// The returned reader runs over the shared connection, which has to stay open while the
        /// reader is read.
        /// </summary>
        public SqlDataReader getDR(string strsql)
        {
             try
            {
            //取数据库数据仓库
            if (objConn.State != ConnectionState.Open)
            {
                this.OpenConnection();
            }
            sqlComm = new SqlCommand(strsql, objConn);
            dr = sqlComm.ExecuteReader();
            return dr;
             }
             catch (Exception e)
             {
                 throw new Exception("//********文件：DataBaseConn.cs////********方法： getDR(string strsql)//********系统发生错误,连接数据库或执行SQL语句时发生异常////*******Source=" + e.Source.ToString() + "///******" + "Message=" + e.Message);
             }
        }
    }

}
