using System;
using SOLTADEX.Communication.Basic.Engine.ContractStyle.Stream;
using ESBasic;
using PaintFramework.Views;

namespace SOLTADEX.Paint.Messages
{
    //这条消息用于增加一个Page
    [Serializable]
    public class AddPageContract : BaseSerializeContract
    {
        /// <summary>
        /// Carries the Page object itself rather than a page ID, unlike the other page messages.
        /// </summary>
        private Page page;

        public AddPageContract()
        {
        }

        public AddPageContract(Page page)
        {
            this.page = page;
        }

        public PaintFramework.Views.Page Page
        {
            get
            {
                return this.page;
            }
            set
            {
                this.page = value;
            }
        }
    }
}
