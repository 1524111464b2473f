namespace RssReader
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="UserLog")]
	public class RSSUserLogDataContext : System.Data.Linq.DataContext
	{
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();
		
		public RSSUserLogDataContext() : 
				base(global::RssReader.Properties.Settings.Default.UserLogConnectionString, mappingSource)
		{
		}
		
		public RSSUserLogDataContext(string connection) : 
				base(connection, mappingSource)
		{
		}
		
		public RSSUserLogDataContext(System.Data.IDbConnection connection) : 
				base(connection, mappingSource)
		{
		}
		
		public RSSUserLogDataContext(string connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
		}
		
		public RSSUserLogDataContext(System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
		}
		
		public System.Data.Linq.Table<RSSLog> RSSLog
		{
			get
			{
				return this.GetTable<RSSLog>();
			}
		}
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.RSSLog")]
	public class RSSLog : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _log_id;
		
		private string _rss_title;
		
		private string _rss_url;
		
		private System.DateTime _log_time;
		
		public RSSLog()
		{
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_log_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int log_id
		{
			get
			{
				return this._log_id;
			}
			set
			{
				if ((this._log_id != value))
				{
					this.SendPropertyChanging();
					this._log_id = value;
					this.SendPropertyChanged("log_id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_rss_title", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string rss_title
		{
			get
			{
				return this._rss_title;
			}
			set
			{
				if ((this._rss_title != value))
				{
					this.SendPropertyChanging();
					this._rss_title = value;
					this.SendPropertyChanged("rss_title");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_rss_url", DbType="NVarChar(1024) NOT NULL", CanBeNull=false)]
		public string rss_url
		{
			get
			{
				return this._rss_url;
			}
			set
			{
				if ((this._rss_url != value))
				{
					this.SendPropertyChanging();
					this._rss_url = value;
					this.SendPropertyChanged("rss_url");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_log_time", DbType="DateTime NOT NULL", IsDbGenerated=true)]
		public System.DateTime log_time
		{
			get
			{
				return this._log_time;
			}
			set
			{
				if ((this._log_time != value))
				{
					this.SendPropertyChanging();
					this._log_time = value;
					this.SendPropertyChanged("log_time");
				}
			}
		}

		public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging;

		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
