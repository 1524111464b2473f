-- The RSSLog table of the UserLog database, in SQLite's dialect (the SQL Server stand-in attaches
-- the file as dbo). log_id is generated; log_time defaults to the current time.
CREATE TABLE IF NOT EXISTS RSSLog (
    log_id INTEGER PRIMARY KEY AUTOINCREMENT,
    rss_title NVARCHAR(50) NOT NULL,
    rss_url NVARCHAR(1024) NOT NULL,
    log_time DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);
