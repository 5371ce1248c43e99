using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace SOLTADEX.Communication.Plus.Application.Group
{
    /// <summary>
    /// Nothing keeps a member from appearing in both lists or in neither.
    /// </summary>
    public class Groupmates
    {
        /// <summary>
        /// Both lists start empty. The getters return these lists themselves, so callers' changes
        /// apply here. The setters replace them and also store null.
        /// </summary>
        private List<string> offlineGroupmates = new List<string>();

        private List<string> onlineGroupmates = new List<string>();

        public List<string> OfflineGroupmates
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return offlineGroupmates;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                offlineGroupmates = value;
            }
        }

        public List<string> OnlineGroupmates
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return onlineGroupmates;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                onlineGroupmates = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Groupmates()
        {
        }
    }
}
