namespace App.TradeItems
{
    using VeldeLia;
    using VeldeLia.TaskCtrls.SendTaskMgrs;
    using Newtonsoft.Json;
    using RoomCommands;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    internal class TradeItemStore
    {
        private static object _Instance;

        private Dictionary<string, TradeItemSeler> _tradeItmeSelerDict;

        private string _fileName;

        private bool _loadFailed;

        public event AddNewTradeItemSelerEventHandle OnTradeItemSelerAdded;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static TradeItemStore GetInstance()
        {
            if (_Instance == null)
            {
                _Instance = new TradeItemStore();
            }
            return (TradeItemStore)_Instance;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetFilePath()
        {
            return this._fileName;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetFilePath(string fileName)
        {
            this._fileName = fileName;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Dictionary<string, TradeItemSeler> GetTradeItems()
        {
            if (this._tradeItmeSelerDict == null)
            {
                try
                {
                    // The file name comes from a format string keyed by the current user's ID, so
                    // each user gets a separate file under the application data folder. Any
                    // failure here, such as no current user, is swallowed and leaves the
                    // collection empty.
                    this.SetFilePath(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), string.Format(Resources3.StringTable.GetString(141246), RoomCommandHandler.GetInstance().GetCurrentUser().UserID)));
                    this.LoadDefault();
                }
                catch
                {
                }
            }
            if (this._tradeItmeSelerDict == null)
            {
                // After a failed load, an empty dictionary is cached, so loading is not tried
                // again on later calls.
                this._tradeItmeSelerDict = new Dictionary<string, TradeItemSeler>();
            }
            return this._tradeItmeSelerDict;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private TradeItemStore()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool TryAddItem(TradeItemSeler tradeItemSeler)
        {
            if ((tradeItemSeler == null) || string.IsNullOrEmpty(tradeItemSeler.TradeNo) || this.GetTradeItems().ContainsKey(tradeItemSeler.TradeNo))
            {
                return false;
            }
            this.GetTradeItems().Add(tradeItemSeler.TradeNo, tradeItemSeler);
            // Listeners run before the save, so a handler that throws stops the item from being
            // saved. The item stays in the collection either way.
            if (this.OnTradeItemSelerAdded != null)
            {
                this.OnTradeItemSelerAdded(tradeItemSeler);
            }
            this.SaveItemsSynchronized();
            return true;
        }

        /// <summary>
        /// Same checks as TryAddItem but nothing is saved. The caller must call
        /// SaveItemsSynchronized to keep the change.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool AddItemIfMissing(TradeItemSeler tradeItemSeler)
        {
            if (((tradeItemSeler != null) && !string.IsNullOrEmpty(tradeItemSeler.TradeNo)) && !this.GetTradeItems().ContainsKey(tradeItemSeler.TradeNo))
            {
                this.GetTradeItems().Add(tradeItemSeler.TradeNo, tradeItemSeler);
                if (this.OnTradeItemSelerAdded != null)
                {
                    this.OnTradeItemSelerAdded(tradeItemSeler);
                }
                return true;
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SaveItemsSynchronized()
        {
            // Saves made through this method run one at a time.
            lock (this)
            {
                // An existing file that could not be read is kept rather than replaced.
                if (this._loadFailed)
                {
                    return;
                }
                this.SaveToFile(this.GetFilePath());
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SaveToFile(string fileName)
        {
            try
            {
                FileInfo info = new FileInfo(fileName);
                if (!info.Directory.Exists)
                {
                    info.Directory.Create();
                }
                // The old file is removed first, so an empty collection leaves no file, which
                // LoadFromFile reads back as empty.
                if (File.Exists(fileName))
                {
                    try
                    {
                        File.Delete(fileName);
                    }
                    catch
                    {
                    }
                }
                // The check uses the stored default path, not the fileName argument.
                if ((this.GetTradeItems().Count > 0) && !string.IsNullOrEmpty(this.GetFilePath()))
                {
                    using (FileStream stream = new FileStream(fileName, FileMode.Create, FileAccess.Write))
                    {
                        using (StreamWriter writer = new StreamWriter(stream))
                        {
                            List<TradeItemSeler> list = new List<TradeItemSeler>();
                            foreach (TradeItemSeler seler in this.GetTradeItems().Values)
                            {
                                list.Add(seler);
                            }
                            JsonSerializerSettings settings = new JsonSerializerSettings();
                            string str = JsonConvert.SerializeObject(list, settings);
                            writer.WriteLine(str);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // Write errors are shown to the user rather than thrown.
                MessageBox.Show(exception.ToString());
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LoadDefault()
        {
            this.LoadFromFile(this.GetFilePath());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LoadFromFile(string fileName)
        {
            try
            {
                this._loadFailed = false;
                if (!File.Exists(fileName))
                {
                    this._tradeItmeSelerDict = new Dictionary<string, TradeItemSeler>();
                }
                else
                {
                    using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                    {
                        using (StreamReader reader = new StreamReader(stream))
                        {
                            string tradeItems = reader.ReadToEnd();
                            JsonSerializerSettings settings = new JsonSerializerSettings();
                            List<TradeItemSeler> list = JsonConvert.DeserializeObject<List<TradeItemSeler>>(tradeItems, settings);
                            // This must be assigned before the loop, because the loop calls
                            // GetTradeItems, which would start loading again while the field is
                            // still null.
                            this._tradeItmeSelerDict = new Dictionary<string, TradeItemSeler>();
                            // If the JSON deserializes to null, this throws and the error is
                            // shown, leaving the collection empty.
                            foreach (TradeItemSeler seler in list)
                            {
                                // A null entry or a null TradeNo throws here and only that entry
                                // is skipped. With duplicate trade numbers, the first one is kept.
                                try
                                {
                                    if (!this.GetTradeItems().ContainsKey(seler.TradeNo))
                                    {
                                        this.GetTradeItems().Add(seler.TradeNo, seler);
                                    }
                                }
                                catch
                                {
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                this._loadFailed = (exception is IOException) || (exception is UnauthorizedAccessException);
                MessageBox.Show(exception.ToString());
            }
        }
    }
}
