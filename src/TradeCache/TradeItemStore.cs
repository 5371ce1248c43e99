using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using VeldeLia;

namespace TradeCache
{
    class TradeItemStore
    {
        #region 单实例
        private static TradeItemStore _instance;
        public static TradeItemStore GetInstance()
        {
            if (_instance == null)
            {
                //不需要加锁

                _instance = new TradeItemStore();
            }
            return _instance;
        }
        private TradeItemStore()
        {
        }
        #endregion

        public event VeldeLia.TaskCtrls.RecvTaskMgrs.AddNewTradeItemEventHandle AddNewTradeItemEvent;
        private String HandledTradeListPath; //存放已经完成的交易
        private Dictionary<String, TradeItem> _HandledTradeList; //已经处理过的交易
        private bool _loadFailed; //已有文件读取失败

        public String GetFilePath()
        {
            return HandledTradeListPath;
        }

        public void SetFilePath(String path)
        {
            HandledTradeListPath = path;
        }

        public Dictionary<String, TradeItem> GetItems()
        {
            if (_HandledTradeList == null)
            {
                try
                {
                    // The file name comes from a string-table format filled with the current
                    // user's ID, so each user keeps a separate record. Any failure here, including
                    // a missing current user, is swallowed.
                    SetFilePath(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), string.Format(Resources3.StringTable.GetString(135640), RoomCommands.RoomCommandHandler.GetInstance().GetCurrentUser().UserID)));
                    Load();
                } catch
                {

                }
            }

            // Reached when loading threw before assigning the dictionary, so callers always get a
            // non-null dictionary.
            if (_HandledTradeList == null)
            {
                _HandledTradeList = new Dictionary<string, TradeItem>();
            }
            return _HandledTradeList;
        }

        public bool TryAdd(TradeItem tradeItem)
        {
            if (tradeItem == null || string.IsNullOrEmpty(tradeItem.TradeNo))
            {
                return false;
            }
            else
            {
                if (GetItems().ContainsKey(tradeItem.TradeNo))
                {
                    return false;
                }
                else
                {
                    GetItems().Add(tradeItem.TradeNo, tradeItem);
                    if (AddNewTradeItemEvent != null)
                    {
                        // Listeners run before saving, so a listener that throws leaves the item
                        // in memory but not on disk.
                        AddNewTradeItemEvent(tradeItem);
                    }
                    Save();
                    return true;
                }
            }
        }

        /// <summary>
        /// Same checks and event as TryAdd, but nothing is saved; the item reaches disk only on a
        /// later Save.
        /// </summary>
        public bool AddItem(TradeItem tradeItem)
        {
            if (tradeItem == null || string.IsNullOrEmpty(tradeItem.TradeNo))
            {
                return false;
            }
            else
            {
                if (GetItems().ContainsKey(tradeItem.TradeNo))
                {
                    return false;
                }
                else
                {
                    GetItems().Add(tradeItem.TradeNo, tradeItem);
                    if (AddNewTradeItemEvent != null)
                    {
                        AddNewTradeItemEvent(tradeItem);
                    }
                    return true;
                }
            }
        }

        public void Save()
        {
            // Only calls through Save are serialized; SaveToFile called directly takes no lock.
            lock (this)
            {
                // An existing file that could not be read is kept rather than replaced.
                if (_loadFailed)
                {
                    return;
                }
                SaveToFile(GetFilePath());
            }
        }

        public void SaveToFile(String path)
        {
            try
            {
                FileInfo file = new FileInfo(path);
                if (!file.Directory.Exists)
                    file.Directory.Create();

                if (File.Exists(path))
                {
                    try
                    {
                        // The old file is removed first, so an empty list leaves no file and the
                        // next load starts empty.
                        File.Delete(path);
                    }
                    catch
                    {

                    }
                }
                if (GetItems().Count > 0 && !string.IsNullOrEmpty(GetFilePath()))
                {
                    using (FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write))
                    using (StreamWriter sw = new StreamWriter(fs))
                    {
                        List<TradeItem> validTradeList = new List<TradeItem>();
                        foreach (TradeItem tItem in GetItems().Values)
                        {
                            validTradeList.Add(tItem);
                        }

                        var jsonSetting = new Newtonsoft.Json.JsonSerializerSettings();

                        string dicJsonStr = Newtonsoft.Json.JsonConvert.SerializeObject(validTradeList, jsonSetting);
                        sw.WriteLine(dicJsonStr);
                    }
                }
            }
            catch (Exception ext)
            {
                // Errors, including a null path, end in a message box and never reach the caller.
                MessageBox.Show(ext.ToString());
            }
        }

        public void Load()
        {
            LoadFromFile(GetFilePath());
        }

        public void LoadFromFile(String path)
        {
            try
            {
                _loadFailed = false;
                // A missing file, as on first use, yields an empty list.
                if (!File.Exists(path))
                {
                    _HandledTradeList = new Dictionary<string, TradeItem>();
                    return;
                }

                using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
                using (StreamReader sr = new StreamReader(fs))
                {
                    String dicJsonStr = sr.ReadToEnd();

                    // 声明设置
                    var jsonSetting = new Newtonsoft.Json.JsonSerializerSettings();
                    //指定泛类型成生对象
                    var dic = Newtonsoft.Json.JsonConvert.DeserializeObject<List<TradeItem>>(dicJsonStr, jsonSetting);

                    //声明列表
                    _HandledTradeList = new Dictionary<String, TradeItem>();
                    // The dictionary was assigned just above, so GetItems() in this loop returns
                    // it instead of loading again.
                    foreach (TradeItem tItem in dic)
                    {
                        try
                        {
                            // A trade number repeated in the file keeps its first entry. An entry
                            // with a null number throws and only that entry is skipped.
                            if (!GetItems().ContainsKey(tItem.TradeNo))
                            {
                                GetItems().Add(tItem.TradeNo, tItem);
                            }
                        }
                        catch
                        {

                        }
                    }
                }
            }
            catch (Exception ext)
            {
                _loadFailed = ext is IOException || ext is UnauthorizedAccessException;
                MessageBox.Show(ext.ToString());
            }
        }
    }
}
