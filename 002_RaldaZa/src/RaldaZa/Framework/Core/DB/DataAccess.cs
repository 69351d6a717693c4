using System;

using System.Collections;

using System.Configuration;

using System.Data;

using System.Data.Common;



 

namespace RaldaZa.Framework.Core.DB
{
	public class DataAccess
	{
		private string ConfigStr;

		public DataAccess()
		{
			// The default constructor uses the same fixed configuration entry name that the
			// lookups below fall back to when they are given an empty name.
			ConfigStr = sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(69156);
        }

		public DataAccess(string configString)
		{
			ConfigString = configString;
		}

		public string ConfigString
		{
			set
			{
				ConfigStr = value;
			}
			get
			{
				return ConfigStr;
			}
		}

		/// <summary>
		/// 获取数据库提供者名称
		/// </summary>
		/// <param name="ConfigString">连接配置字符串</param>
		/// <returns>返回数据库提供者名称</returns>
		public string GetProviderName(string ConfigString)
		{
			ConnectionStringSettingsCollection ConnectionSetting = null;
			ConnectionStringSettings ConnectionStrSetting = null;
			ConnectionSetting = ConfigurationManager.ConnectionStrings;
			// Both a null collection and an empty collection end in the same exception.
			if (ConnectionSetting == null)
				throw new Exception(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(69192));
			if (ConnectionSetting.Count > 0)
			{
				// An empty name selects the default entry. A name that is not in the collection
				// makes the indexer return null, so the return line then throws a
				// NullReferenceException instead of the message above.
				if (ConfigString != string.Empty)
					ConnectionStrSetting = ConnectionSetting[ConfigString];
				else
					ConnectionStrSetting = ConfigurationManager.ConnectionStrings[sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(69156)];
			}
			else
				throw new Exception(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(69192));
			return ConnectionStrSetting.ProviderName;
		}

		/// <summary>
		/// 获取数据库提供者名称
		/// </summary>
		/// <returns>返回数据库提供者名称</returns>
		public string GetProviderName()
		{
			return GetProviderName(ConfigString);
		}

		/// <summary>
		/// 获取连接字符串
		/// </summary>
		/// <param name="ConfigString">连接字符串配置节点名</param>
		/// <returns>返回连接字符串</returns>
		public string GetConnectionString(string ConfigString)
		{
			ConnectionStringSettingsCollection ConnectionSetting = null;
			ConnectionStringSettings ConnectionStrSetting = null;
			ConnectionSetting = ConfigurationManager.ConnectionStrings;
			if (ConnectionSetting == null)
				throw new Exception(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(69192));
			if (ConnectionSetting.Count > 0)
			{
				if (ConfigString != string.Empty)
					ConnectionStrSetting = ConnectionSetting[ConfigString];
				else
					ConnectionStrSetting = ConfigurationManager.ConnectionStrings[sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(69156)];
			}
			else
				throw new Exception(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(69192));
			return ConnectionStrSetting.ConnectionString;
		}

		/// <summary>
		/// 获取连接字符串
		/// </summary>
		/// <returns></returns>
		public string GetConnectionString()
		{
			return GetConnectionString(ConfigString);
		}

		/// <summary>
		/// 获取数据库提供者工厂
		/// </summary>
		/// <returns>返回数据库工厂对象</returns>
		public DbProviderFactory GetDbProviderFactory()
		{
			DbProviderFactory factory;
			string providerName = GetProviderName();
			// Provider names are matched exactly and case-sensitively. Any name not in this list
			// falls back to the same provider as the first branch.
			if (providerName == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(69234))
				factory = GetDbProviderFactory(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(69234));
			else if (providerName == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(69280))
				factory = GetDbProviderFactory(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(69280));
            else if(providerName == sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(69332))
                factory = GetDbProviderFactory(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(69332));
            else
				factory = GetDbProviderFactory(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(69234));
			return factory;
		}

		/// <summary>
		/// 获取数据库提供者工厂
		/// </summary>
		/// <param name="providername">数据库提供者名称</param>
		/// <returns>返回数据库工厂对象</returns>
		public DbProviderFactory GetDbProviderFactory(string providername)
		{
			// DbProviderFactories throws if the invariant name is not registered in the
			// configuration.
			return DbProviderFactories.GetFactory(providername);
		}

		/// <summary>
		/// 创建连接对象
		/// </summary>
		/// <returns>返回连接对象</returns>
		public DbConnection CreateConnection()
		{
			// The factory is resolved first, so the connection type matches the configured
			// provider before the connection string is applied.
			DbConnection connection = GetDbProviderFactory().CreateConnection();
			connection.ConnectionString = GetConnectionString();
			return connection;
		}

		/// <summary>
		/// 创建连接对象
		/// </summary>
		/// <param name="provdername">数据库提供者名称</param>
		/// <returns>返回连接对象</returns>
		public DbConnection CreateConnection(string provdername)
		{
			DbConnection connection = GetDbProviderFactory(provdername).CreateConnection();
			// Only the provider comes from the argument; the connection string is still the one
			// for the current ConfigString.
			connection.ConnectionString = GetConnectionString();
			return connection;
		}

		/// <summary>
		/// 创建数据库访问命令对象
		/// </summary>
		/// <param name="sql">SQL语句</param>
		/// <param name="cmdType">SQL语句类型：Text 或 存储过程</param>
		/// <param name="parameters">SQL参数集</param>
		/// <returns>返回数据库访问命令对象</returns>
		public DbCommand CreateCommand(string sql, CommandType cmdType, DbParameter[] parameters)
		{
			// Every command gets its own new connection, which is not yet open. The Execute
			// methods open it and close it again.
			DbCommand cmd = GetDbProviderFactory().CreateCommand();
			cmd.Connection = CreateConnection();
			cmd.CommandText = sql;
			cmd.CommandType = cmdType;
			// A null array and an empty array both leave the command with no parameters. The same
			// DbParameter instances are added, so a parameter cannot be reused in a second command
			// while it still belongs to the first.
			if (parameters != null)
			{
				if (parameters.Length > 0)
				{
					foreach (DbParameter para in parameters)
					{
						cmd.Parameters.Add(para);
					}
				}
			}
			return cmd;
		}

		/// <summary>
		/// 创建数据库访问命令对象
		/// </summary>
		/// <param name="sql">SQL语句</param>
		/// <returns>返回数据库访问命令对象</returns>
		public DbCommand CreateCommand(string sql)
		{
			// An empty array is passed rather than null; both take the same path in the overload
			// that is called.
			DbParameter[] parameters = new DbParameter[] { };
			return CreateCommand(sql, CommandType.Text, parameters);
		}

		/// <summary>
		/// 创建数据库访问命令对象
		/// </summary>
		/// <param name="sql">SQL语句</param>
		/// <param name="cmdType">SQL语句类型：Text 或 存储过程</param>
		/// <returns>返回数据库访问命令对象</returns>
		public DbCommand CreateCommand(string sql, CommandType cmdtype)
		{
			DbParameter[] parameters = new DbParameter[] { };
			return CreateCommand(sql, cmdtype, parameters);
		}

		/// <summary>
		/// 创建数据库访问命令对象
		/// </summary>
		/// <param name="sql">SQL语句</param>
		/// <param name="parameters">SQL参数集</param>
		/// <returns>返回数据库访问命令对象</returns>
		public DbCommand CreateCommand(string sql, DbParameter[] parameters)
		{
			return CreateCommand(sql, CommandType.Text, parameters);
		}


		/// <summary>
		/// 创建数据库访问DataAdapter对象
		/// </summary>
		/// <param name="sql">SQL语句</param>
		/// <returns>返回数据库访问DataAdapter对象</returns>
		public DbDataAdapter CreateAdapter(string sql)
		{
			DbParameter[] parameters = new DbParameter[] { };
			return CreateAdapter(sql, CommandType.Text, parameters);
		}

		/// <summary>
		/// 创建数据库访问DataAdapter对象
		/// </summary>
		/// <param name="sql">SQL语句</param>
		/// <param name="cmdType">SQL语句类型：Text 或 存储过程</param>
		/// <returns>返回数据库访问DataAdapter对象</returns>
		public DbDataAdapter CreateAdapter(string sql, CommandType cmdtype)
		{
			DbParameter[] parameters = new DbParameter[] { };
			return CreateAdapter(sql, cmdtype, parameters);
		}

		/// <summary>
		/// 创建数据库访问DataAdapter对象
		/// </summary>
		/// <param name="sql">SQL语句</param>
		/// <param name="cmdType">SQL语句类型：Text 或 存储过程</param>
		/// <param name="parameters">SQL参数集</param>
		/// <returns>返回数据库访问DataAdapter对象</returns>
		public DbDataAdapter CreateAdapter(string sql, CommandType cmdtype, DbParameter[] parameters)
		{
			DbConnection cn = CreateConnection();
			// The command gets the configured provider's command type and is bound to the unopened
			// connection from the previous line.
			DbCommand cmd = (DbCommand)GetDbProviderFactory().CreateCommand();
			cmd.CommandText = sql;
			cmd.CommandType = cmdtype;
			DbParameter[] dp = parameters;
			if (parameters != null)
			{
				if (parameters.Length > 0)
				{
					for (int i = 0; i < parameters.Length; i++)
					{
						DbParameter para = dp[i];
						cmd.Parameters.Add(para);
					}
				}
			}
			cmd.Connection = cn;
			DbDataAdapter da = (DbDataAdapter)GetDbProviderFactory().CreateDataAdapter();
			// Only SelectCommand is set, so this adapter can fill data but has no commands for
			// writing changes back.
			da.SelectCommand = cmd;
			return da;
		}

		/// <summary>
		/// 创建参数对象
		/// </summary>
		/// <param name="field">字段名称</param>
		/// <param name="dbtype">数据类型</param>
		/// <param name="value">参数值</param>
		/// <returns>参数对象</returns>
		public DbParameter CreateParameter(string field, string dbtype, string value)
		{
			DbParameter dp = GetDbProviderFactory().CreateParameter();
			dp.ParameterName = field;
			// The value is always stored as a string, so the provider infers the database type
			// from it.
			dp.Value = value;
			return dp;
		}

		/// <summary>
		/// 执行数据库 SQL 命令
		/// </summary>
		/// <param name="sql">SQL命令</param>
		/// <returns>返回受影响行数</returns>
		public int ExecuteCommand(string sql)
		{
			DbParameter[] parameters = new DbParameter[] { };
			return ExecuteCommand(sql, CommandType.Text, parameters);
		}


		/// <summary>
		/// 执行数据库 SQL 命令
		/// </summary>
		/// <param name="sql">SQL命令</param>
		/// <param name="cmdType">SQl命令类型</param>
		/// <returns>返回受影响行数</returns>
		public int ExecuteCommand(string sql, CommandType cmdtype)
		{
			DbParameter[] parameters = new DbParameter[] { };
			return ExecuteCommand(sql, cmdtype, parameters);
		}


		/// <summary>
		/// 执行数据库 SQL 命令
		/// </summary>
		/// <param name="sql">SQL命令</param>
		/// <param name="parameters">SQL命令参数集</param>
		/// <returns>返回受影响行数</returns>
		public int ExecuteCommand(string sql, DbParameter[] parameters)
		{
			return ExecuteCommand(sql, CommandType.Text, parameters);
		}

		/// <summary>
		/// 批量执行SQL语句。
		/// </summary>
		/// <param name="SqlList">需要执行的SQL语句集合</param>
		/// <returns>如果成功执行，返回True，如果执行失败则回滚整个事务，并抛出异常。</returns>
		public bool ExecuteCommand(ArrayList SqlList)
		{
			DbConnection Conn = CreateConnection();
			Conn.Open();
			bool IsError = false;
			string ErrorMessage = "";
			// Every statement in the list runs on this one connection and inside this one
			// transaction, so a failure in any of them rolls back all of them.
			DbTransaction TS = Conn.BeginTransaction();
			try
			{
				// An empty list runs no statements, commits the empty transaction and returns
				// true.
				for (int i = 0; i < SqlList.Count; i++)
				{
					DbCommand Cmd = GetDbProviderFactory().CreateCommand();
					Cmd.Connection = Conn;
					// Each item is turned into SQL text with ToString. A null item throws inside
					// the try, so it is treated like any other failed statement.
					Cmd.CommandText = SqlList[i].ToString();
					// Each command must be enlisted in the transaction explicitly; it is not
					// picked up from the connection.
					Cmd.Transaction = TS;
					Cmd.ExecuteNonQuery();
				}
			}
			catch (System.Exception E)
			{
				IsError = true;
				ErrorMessage = E.Message;
			}
			finally
			{
				if (IsError)
				{
					TS.Rollback();
					Conn.Close();
					throw new Exception(ErrorMessage);
				}
				else
					TS.Commit();
				// The connection is closed only after the commit or rollback has run.
				Conn.Close();
			}

			if (IsError == true)
			{
				return false;
			}
			else
			{
				return true;
			}


		}


		/// <summary>
		/// 执行数据库 SQL 命令
		/// </summary>
		/// <param name="sql">SQL命令</param>
		/// <param name="cmdType">SQl命令类型</param>
		/// <param name="parameters">SQL命令参数集</param>
		/// <returns>返回受影响行数</returns>
		public int ExecuteCommand(string sql, CommandType cmdtype, DbParameter[] parameters)
		{
			int i = 0;
			DbCommand cmd = CreateCommand(sql, cmdtype, parameters);
			try
			{
				// The connection is opened for this call only and closed in the finally block,
				// whether the command succeeds or throws.
				cmd.Connection.Open();
				i = cmd.ExecuteNonQuery();
			}
			catch (Exception ex)
			{
				// The new exception keeps only the message of the original one. Its type and stack
				// trace are not kept.
				throw new Exception(ex.Message);
			}
			finally
			{
				cmd.Connection.Close();
			}
			return i;
		}

		/// <summary>
		/// 执行聚合查询
		/// </summary>
		/// <param name="sql">SQL命令</param>
		/// <returns>返回聚合查询的值</returns>
		public Object ExecuteScalar(string sql)
		{
			DbParameter[] parameters = new DbParameter[] { };
			return ExecuteScalar(sql, CommandType.Text, parameters);
		}


		/// <summary>
		/// 执行聚合查询
		/// </summary>
		/// <param name="sql">SQL命令</param>
		/// <param name="cmdType">SQl命令类型</param>
		/// <returns>返回聚合查询的值</returns>
		public Object ExecuteScalar(string sql, CommandType cmdtype)
		{
			DbParameter[] parameters = new DbParameter[] { };
			return ExecuteScalar(sql, cmdtype, parameters);
		}


		/// <summary>
		/// 执行聚合查询
		/// </summary>
		/// <param name="sql">SQL命令</param>
		/// <param name="parameters">SQL命令参数集</param>
		/// <returns>返回聚合查询的值</returns>
		public Object ExecuteScalar(string sql, DbParameter[] parameters)
		{
			return ExecuteScalar(sql, CommandType.Text, parameters);
		}


		/// <summary>
		/// 执行聚合查询
		/// </summary>
		/// <param name="sql">SQL命令</param>
		/// <param name="cmdType">SQl命令类型</param>
		/// <param name="parameters">SQL命令参数集</param>
		/// <returns>返回聚合查询的值</returns>
		public Object ExecuteScalar(string sql, CommandType cmdtype, DbParameter[] parameters)
		{
			object obj = null;
			DbCommand cmd = CreateCommand(sql, cmdtype, parameters);
			try
			{
				cmd.Connection.Open();
				// Returns null when the query yields no rows, and DBNull.Value when the first
				// column of the first row is NULL.
				obj = (object)cmd.ExecuteScalar();
			}
			catch
			{
				throw;
			}
			finally
			{
				// The finally block closes the connection whether or not the scalar call throws.
				cmd.Connection.Close();
			}
			return obj;
		}

		/// <summary>
		/// 执行查询，返回为只读的数据流
		/// </summary>
		/// <param name="sql">SQL命令</param>
		/// <returns>只读的数据流</returns>
		public DbDataReader ExecuteReader(string sql)
		{
			DbParameter[] parameters = new DbParameter[] { };
			return ExecuteReader(sql, CommandType.Text, parameters);
		}

		/// <summary>
		/// 执行查询，返回为只读的数据流
		/// </summary>
		/// <param name="sql">SQL命令</param>
		/// <param name="cmdType">SQl命令类型</param>
		/// <returns>只读的数据流</returns>
		public DbDataReader ExecuteReader(string sql, CommandType cmdtype)
		{
			DbParameter[] parameters = new DbParameter[] { };
			return ExecuteReader(sql, cmdtype, parameters);
		}

		/// <summary>
		/// 执行查询，返回为只读的数据流
		/// </summary>
		/// <param name="sql">SQL命令</param>
		/// <param name="parameters">SQL命令参数集</param>
		/// <returns>只读的数据流</returns>
		public DbDataReader ExecuteReader(string sql, DbParameter[] parameters)
		{
			return ExecuteReader(sql, CommandType.Text, parameters);
		}

		/// <summary>
		/// 执行查询，返回为只读的数据流
		/// </summary>
		/// <param name="sql">SQL命令</param>
		/// <param name="cmdType">SQl命令类型</param>
		/// <param name="parameters">SQL命令参数集</param>
		/// <returns>只读的数据流</returns>
		public DbDataReader ExecuteReader(string sql, CommandType cmdtype, DbParameter[] parameters)
		{
			DbDataReader dr;
			DbCommand cmd = CreateCommand(sql, cmdtype, parameters);
			try
			{
				cmd.Connection.Open();
				// CommandBehavior.CloseConnection ties the connection's lifetime to the returned
				// reader. On success the connection stays open here, so the caller must close or
				// dispose the reader to release it.
				dr = cmd.ExecuteReader(CommandBehavior.CloseConnection);
			}
			catch
			{
				cmd.Connection.Close();
				throw;
			}
			return dr;
		}

		/// <summary>
		/// 获取查询数据集
		/// </summary>
		/// <param name="sql">SQL命令</param>
		/// <returns>返回数据集</returns>
		public DataSet GetDataSet(string sql)
		{
			DbParameter[] parameters = new DbParameter[] { };
			return GetDataSet(sql, CommandType.Text, parameters);
		}

		/// <summary>
		/// 获取查询数据集
		/// </summary>
		/// <param name="sql">SQL命令</param>
		/// <param name="cmdType">SQl命令类型</param>
		/// <returns>返回数据集</returns>
		public virtual DataSet GetDataSet(string sql, CommandType cmdtype)
		{
			DbParameter[] parameters = new DbParameter[] { };
			return GetDataSet(sql, cmdtype, parameters);
		}

		/// <summary>
		/// 获取查询数据集
		/// </summary>
		/// <param name="sql">SQL命令</param>
		/// <param name="parameters">SQL命令参数集</param>
		/// <returns>返回数据集</returns>
		public virtual DataSet GetDataSet(string sql, DbParameter[] parameters)
		{
			return GetDataSet(sql, CommandType.Text, parameters);
		}

		/// <summary>
		/// 获取查询数据集
		/// </summary>
		/// <param name="sql">SQL命令</param>
		/// <param name="cmdType">SQl命令类型</param>
		/// <param name="parameters">SQL命令参数集</param>
		/// <returns>返回数据集</returns>
		public virtual DataSet GetDataSet(string sql, CommandType cmdtype, DbParameter[] parameters)
		{
			DataSet ds = new DataSet();
			IDataAdapter da;
			da = CreateAdapter(sql, cmdtype, parameters);
			try
			{
				// Fill opens the closed connection itself and closes it again afterwards, so no
				// explicit Open or Close is needed here.
				da.Fill(ds);
			}
			catch
			{
				throw;
			}
			// Every result set returned by the query becomes its own table in the DataSet, in the
			// order they are returned.
			return ds;
		}

		/// <summary>
		/// 获取指定页的数据集
		/// </summary>
		/// <param name="sql">SQL命令</param>
		/// <param name="StartIndex">起始页</param>
		/// <param name="RecordCount">终止页</param>
		/// <returns>返回数据集</returns>
		public virtual DataSet GetDataSet(string sql, int StartIndex, int RecordCount)
		{
			DataSet ds = new DataSet();
			DbDataAdapter da = CreateAdapter(sql);
			da.Fill(ds, StartIndex, RecordCount, "Table");
			return ds;
		}

		/// <summary>
		/// 获取数据集的视图对象
		/// </summary>
		/// <param name="sql">SQL命令</param>
		/// <returns>数据视图对象</returns>
		public DataView GetDataView(string sql)
		{
			DbParameter[] parameters = new DbParameter[] { };
			// Only the first result set is used. A statement that returns no result set leaves
			// Tables empty, so the Tables[0] index throws.
			return GetDataSet(sql, CommandType.Text, parameters).Tables[0].DefaultView;
		}

		/// <summary>
		/// 获取数据集的视图对象
		/// </summary>
		/// <param name="sql">SQL命令</param>
		/// <param name="cmdType">SQl命令类型</param>
		/// <returns>数据视图对象</returns>
		public DataView GetDataView(string sql, CommandType cmdtype)
		{
			DbParameter[] parameters = new DbParameter[] { };
			return GetDataSet(sql, cmdtype, parameters).Tables[0].DefaultView;
		}

		/// <summary>
		/// 获取数据集的视图对象
		/// </summary>
		/// <param name="sql">SQL命令</param>
		/// <param name="parameters">SQL命令参数集</param>
		/// <returns>数据视图对象</returns>
		public DataView GetDataView(string sql, DbParameter[] parameters)
		{
			return GetDataSet(sql, CommandType.Text, parameters).Tables[0].DefaultView;
		}

		/// <summary>
		/// 获取数据集的视图对象
		/// </summary>
		/// <param name="sql">SQL命令</param>
		/// <param name="cmdType">SQl命令类型</param>
		/// <param name="parameters">SQL命令参数集</param>
		/// <returns>数据视图对象</returns>
		public DataView GetDataView(string sql, CommandType cmdtype, DbParameter[] parameters)
		{
			return GetDataSet(sql, cmdtype, parameters).Tables[0].DefaultView;
		}

		/// <summary>
		/// 获取指定页的数据集的视图对象
		/// </summary>
		/// <param name="sql">SQL命令</param>
		/// <param name="StartIndex">起始页</param>
		/// <param name="RecordCount">终止页</param>
		/// <returns>数据视图对象</returns>
		public DataView GetDataView(string sql, int StartIndex, int RecordCount)
		{
			return GetDataSet(sql, StartIndex, RecordCount).Tables[0].DefaultView;
		}

		/// <summary>
		/// 获取数据集的数据表
		/// </summary>
		/// <param name="sql">SQL命令</param>
		/// <returns>数据表对象</returns>
		public DataTable GetDataTable(string sql)
		{
			DbParameter[] parameters = new DbParameter[] { };
			// The returned table belongs to a DataSet that nothing else keeps a reference to; any
			// later result sets are discarded.
			return GetDataSet(sql, CommandType.Text, parameters).Tables[0];
		}

		/// <summary>
		/// 获取数据集的数据表
		/// </summary>
		/// <param name="sql">SQL命令</param>
		/// <param name="cmdType">SQl命令类型</param>
		/// <returns>数据表对象</returns>
		public DataTable GetDataTable(string sql, CommandType cmdtype)
		{
			DbParameter[] parameters = new DbParameter[] { };
			return GetDataSet(sql, cmdtype, parameters).Tables[0];
		}

		/// <summary>
		/// 获取数据集的数据表
		/// </summary>
		/// <param name="sql">SQL命令</param>
		/// <param name="parameters">SQL命令参数集</param>
		/// <returns>数据表对象</returns>
		public DataTable GetDataTable(string sql, DbParameter[] parameters)
		{
			return GetDataSet(sql, CommandType.Text, parameters).Tables[0];
		}

		/// <summary>
		/// 获取数据集的数据表
		/// </summary>
		/// <param name="sql">SQL命令</param>
		/// <param name="cmdType">SQl命令类型</param>
		/// <param name="parameters">SQL命令参数集</param>
		/// <returns>数据表对象</returns>
		public DataTable GetDataTable(string sql, CommandType cmdtype, DbParameter[] parameters)
		{
			return GetDataSet(sql, cmdtype, parameters).Tables[0];
		}

		/// <summary>
		/// 获取指定页的数据集的数据表
		/// </summary>
		/// <param name="sql">SQL命令</param>
		/// <param name="StartIndex">起始页</param>
		/// <param name="RecordCount">终止页</param>
		/// <returns>数据表对象</returns>
		public DataTable GetDataTable(string sql, int StartIndex, int RecordCount)
		{
			return GetDataSet(sql, StartIndex, RecordCount).Tables[0];
		}

		/// <summary>
		/// 返回指定行数的数据集
		/// </summary>
		/// <param name="sql">SQL命令</param>
		/// <param name="SizeCount">指定行数</param>
		/// <returns>数据表对象</returns>
		public DataTable GetDataTable(string sql, int SizeCount)
		{
			// Pads the result with blank rows so the table has at least SizeCount rows. For
			// example, 3 fetched rows with SizeCount 5 gives 2 added rows. A table already at or
			// above SizeCount is returned unchanged and is never truncated.
			DataTable TargetTable = GetDataSet(sql).Tables[0];
			int CopyRowCount = -1;
			if (TargetTable.Rows.Count < SizeCount)
			{
				CopyRowCount = SizeCount - TargetTable.Rows.Count;
				for (int i = 0; i < CopyRowCount; i++)
				{
					// NewRow fills columns with their default values, which is DBNull unless the
					// column defines a default.
					DataRow TemporaryRow = TargetTable.NewRow();
					TargetTable.Rows.Add(TemporaryRow);
				}
			}
			return TargetTable;
		}
	}
}
