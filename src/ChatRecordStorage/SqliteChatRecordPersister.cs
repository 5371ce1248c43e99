using System;
using System.Text;
using VeldeLia.Core;
using ZenroNex.Data;
using SqliteStorage;
using System.IO;

namespace ChatRecordStorage
{
    class SqliteChatRecordPersister : DefaultChatRecordPersister
    {
        public SqliteChatRecordPersister(string filePath)
        {
            try
            {
                SqliteDataSource sqliteSource;
                // Check before creating the data source: its constructor creates the file, so
                // checking afterwards would never run the schema script.
                if (!File.Exists(filePath))
                {
                    //如果不存在应用程序目录，创建它，否则SQLiteConnection会出错。
                    string dir = Path.GetDirectoryName(filePath);
                    if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir))
                    {
                        Directory.CreateDirectory(dir);
                    }

                    sqliteSource = new SqliteDataSource(filePath);
                    string builder = Resources3.StringTable.GetString(7912);
                    sqliteSource.ExecuteNonQuery(builder, true);
                }
                else
                {
                    sqliteSource = new SqliteDataSource(filePath);
                }

                // Reached for new and existing files alike; exceptions are swallowed, so
                // construction never throws.
                Initialize(sqliteSource);
            }
            catch (Exception)
            {
            }
        }
    }
}
