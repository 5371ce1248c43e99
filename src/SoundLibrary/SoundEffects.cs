using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Media;
using System.Reflection;
using System.IO;
using System.Windows.Forms;
using VeldeLia.Games;

namespace SoundLibrary
{
    /// <summary>
    /// Every collection is built once on first access and cached, so entries stay null or absent
    /// for files that were missing then, even if they appear later.
    /// </summary>
    internal class SoundEffects
    {
        private List<SoundPlayer> ShareDike;
        private List<SoundPlayer> bLiaosoundItems;
        private Dictionary<Guize, SoundPlayer> guizeMusic;
        private Dictionary<Guize, SoundPlayer> ceshiguizeMusic;


        public List<SoundPlayer> StageSounds
        {
            get
            {
                if (ShareDike == null)
                {
                    ShareDike = new List<SoundPlayer>();
                    // Twelve entries for files 1000 to 1011: index n holds file 1000+n, null where
                    // the file is missing.
                    for (int i = 1000; i <= 1011; i++)
                    {
                        string wav = Path.Combine(Application.StartupPath, "寄卡池_资源_" + i.ToString() + ".wav");
                        SoundPlayer sp = null;
                        try
                        {
                            if (File.Exists(wav))
                            {
                                // This constructor only records the path; a file that is not valid
                                // WAV still gets a player and fails only when played.
                                sp = new SoundPlayer(wav);
                            }
                        }
                        catch
                        {

                        }
                        ShareDike.Add(sp);
                    }
                }
                return ShareDike;
            }
        }

        public List<SoundPlayer> BonusSounds
        {
            get
            {
                if (bLiaosoundItems == null)
                {
                    bLiaosoundItems = new List<SoundPlayer>();
                    // Same layout with files 2000 to 2011: index n holds file 2000+n.
                    for (int i = 2000; i <= 2011; i++)
                    {
                        string wav = Path.Combine(Application.StartupPath, "寄卡池_资源_" + i.ToString() + ".wav");
                        SoundPlayer sp = null;
                        try
                        {
                            if (File.Exists(wav))
                            {
                                sp = new SoundPlayer(wav);
                            }
                        }
                        catch
                        {

                        }
                        bLiaosoundItems.Add(sp);
                    }
                }
                return bLiaosoundItems;
            }
        }


        /// <summary>
        /// Unlike the lists, this map has keys only for Guize members with a Description whose file
        /// exists, so look entries up with TryGetValue.
        /// </summary>
        public Dictionary<Guize, SoundPlayer> GameSounds
        {
            get
            {
                if (guizeMusic == null)
                {
                    guizeMusic = new Dictionary<Guize, SoundPlayer>();
                    Type enumType = typeof(Guize);
                    // Casting each value to int requires Guize to have int as its underlying type;
                    // otherwise the loop throws.
                    foreach (int enumInt in Enum.GetValues(enumType))
                    {
                        Guize enumValue = (Guize)enumInt;
                        MemberInfo[] memberInfo = enumType.GetMember(enumValue.ToString());
                        if ((memberInfo != null && memberInfo.Length > 0))
                        {
                            object[] attrs = memberInfo[0].GetCustomAttributes(typeof(DescriptionAttribute), false);

                            //如果该字符串的Description属性不为0
                            if ((attrs != null && attrs.Length > 0))
                            {
                                string name = ((DescriptionAttribute)attrs[0]).Description;//获取字符串的Description内容
                                // The Description is the whole file-name suffix, extension
                                // included.
                                name = Path.Combine(Application.StartupPath, "鱼缸首页_背景音乐_" + name);
                                try
                                {
                                    if (File.Exists(name))
                                    {
                                        SoundPlayer sp = new SoundPlayer(name);
                                        // An aliased enum value comes up twice; the second Add
                                        // throws and is swallowed, so the first entry stays.
                                        guizeMusic.Add(enumValue, sp);
                                    }
                                }
                                catch
                                {

                                }
                            }

                        }
                    }
                }
                return guizeMusic;
            }

        }

        /// <summary>
        /// Same rules as GameSounds with the preview file prefix, cached separately.
        /// </summary>
        public Dictionary<Guize, SoundPlayer> AltGameSounds
        {
            get
            {
                if (ceshiguizeMusic == null)
                {
                    ceshiguizeMusic = new Dictionary<Guize, SoundPlayer>();
                    Type enumType = typeof(Guize);
                    foreach (int enumInt in Enum.GetValues(enumType))
                    {
                        Guize enumValue = (Guize)enumInt;
                        MemberInfo[] memberInfo = enumType.GetMember(enumValue.ToString());
                        if ((memberInfo != null && memberInfo.Length > 0))
                        {
                            object[] attrs = memberInfo[0].GetCustomAttributes(typeof(DescriptionAttribute), false);

                            //如果该字符串的Description属性不为0
                            if ((attrs != null && attrs.Length > 0))
                            {
                                string name = ((DescriptionAttribute)attrs[0]).Description;//获取字符串的Description内容
                                name = Path.Combine(Application.StartupPath, "鱼缸首页_预览音乐_" + name);
                                try
                                {
                                    if (File.Exists(name))
                                    {
                                        SoundPlayer sp = new SoundPlayer(name);
                                        ceshiguizeMusic.Add(enumValue, sp);
                                    }
                                }
                                catch
                                {

                                }
                            }

                        }
                    }
                }
                return ceshiguizeMusic;
            }

        }
    }
}
