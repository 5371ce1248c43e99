using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using Newtonsoft.Json;
using System.Windows.Forms;
using VeldeLia;
using RoomCommands;





namespace Storage
{
    /// <summary>
    /// Per-user quick message list, loaded lazily from JSON and rewritten whole on every save.
    /// </summary>
    internal class MessageStore
    {
        private static MessageStore _instance = null;
        String filepath;

        /// <summary>
        /// Created on the first call; later calls return that same instance.
        /// </summary>
        public static MessageStore Instance()
        {
            if (_instance == null)
            {
                _instance = new MessageStore();
            }
            return _instance;
        }

        public String GetFilePath()
        {
            return filepath;
        }

        public void SetFilePath(String value)
        {
            filepath = value;
        }

        List<QuiklyMsgItem> quiklyMsgLst;

        public List<QuiklyMsgItem> GetItems()
        {
            if (quiklyMsgLst == null)
            {
                try
                {
                    // The path is fixed on first use from the current user's id, so user 42 gives
                    // "gcErt742.dat3" under ApplicationData. An error building it is swallowed and
                    // the list falls back to empty below.
                    this.SetFilePath(Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), String.Format("gcErt7{0}.dat3", RoomCommandHandler.GetInstance().GetCurrentUser().UserID)));
                    Load();
                }
                catch { }
            }
            // Also covers a file holding JSON null, which deserializes to a null list.
            if (quiklyMsgLst == null)
            {
                quiklyMsgLst = new List<QuiklyMsgItem>();
            }
            return quiklyMsgLst;
        }

        public bool TryAddItem(QuiklyMsgItem item)
        {
            if (null == item)
            {
                return false;
            }
            if (String.IsNullOrEmpty(item.Msg))
            {
                return false;
            }
            // The whole list is written again after each addition.
            GetItems().Add(item);

            Save();//保存

            return true;

        }

        public void Save()
        {
            lock (this)
            {
                this.SaveToFile(GetFilePath());
            }

        }

        public void SaveToFile(String path)
        {
            try
            {

                FileInfo finfo = new FileInfo(path);
                if (!finfo.Directory.Exists)
                {
                    finfo.Directory.Create();
                }

                //删除
                if (File.Exists(path))
                {
                    try
                    {
                        // A failed delete is ignored; FileMode.Create below truncates the file
                        // anyway.
                        File.Delete(path);
                    }
                    catch
                    {

                    }
                }

                // This runs after the delete, so an empty list leaves no file and the next load
                // seeds the defaults again. The stored path is checked here, not path.
                if (GetItems().Count <= 0 || String.IsNullOrEmpty(GetFilePath()))
                {
                    return;
                }

                using (FileStream oFs = new FileStream(path, FileMode.Create, FileAccess.Write))
                using (StreamWriter osw = new StreamWriter(oFs))
                {
                    JsonSerializerSettings setting = new JsonSerializerSettings();
                    String msg = JsonConvert.SerializeObject(GetItems(), setting);

                    osw.WriteLine(msg);
                }
            }
            catch (Exception ex)
            {

                // Errors are shown, not rethrown, so TryAddItem still returns true when saving
                // fails.
                MessageBox.Show(ex.ToString());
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
                QuiklyMsgItem msg;
                if (!File.Exists(path))
                {
                    // These defaults live only in memory until the first addition saves them.
                    quiklyMsgLst = new List<QuiklyMsgItem>();
                    msg = new QuiklyMsgItem();
                    msg = new QuiklyMsgItem("抢到南门120...");
                    quiklyMsgLst.Add(msg);
                    msg = new QuiklyMsgItem("抢到丛林火箭叉...");
                    quiklyMsgLst.Add(msg);
                    msg = new QuiklyMsgItem("抢到主神鲜花...");
                    quiklyMsgLst.Add(msg);
                    msg = new QuiklyMsgItem("赶到海关见同事...");
                    quiklyMsgLst.Add(msg);
                    return;
                }
                using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
                using (StreamReader oStrRdr = new StreamReader(fs))
                {
                    String jsonStr = oStrRdr.ReadToEnd();

                    JsonSerializerSettings setting = new JsonSerializerSettings();
                    quiklyMsgLst=JsonConvert.DeserializeObject<List<QuiklyMsgItem>>(jsonStr, setting);

               
                    if (null != quiklyMsgLst)
                    {
                        for (int i = 0; i < quiklyMsgLst.Count;i++ )
                        {
                            if (String.IsNullOrEmpty(quiklyMsgLst[i].Msg))
                            {
                                quiklyMsgLst.RemoveAt(i);
                                // Step back so the entry shifted into slot i is checked too.
                                i--;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }

        }
    }
}
