using System;
using System.Collections.Generic;
using ESFramework;

namespace ESPlatform.Core
{
    /// <summary>
    /// Carries one message to a single user. Msg and DestUserID stay null when the parameterless
    /// constructor is used.
    /// </summary>
    public class TransferedMessageContract
    {
        private byte[] msg;
        public byte[] Msg
        {
            get { return msg; }
            set { msg = value; }
        }

        private string destUserID;
        public string DestUserID
        {
            get { return destUserID; }
            set { destUserID = value; }
        }

        private bool post = false;
        public bool Post
        {
            get { return post; }
            set { post = value; }
        }


        /// <summary>
        /// If never set, this holds the enum's zero value.
        /// </summary>
        private ActionTypeOnChannelIsBusy action;
        public ActionTypeOnChannelIsBusy Action
        {
            get { return action; }
            set { action = value; }
        }
        public TransferedMessageContract() { }

        public TransferedMessageContract(byte[] _msg, string dest, bool _post, ActionTypeOnChannelIsBusy ac)
        {
            msg = _msg;
            destUserID = dest;
            post = _post;
            action = ac;
        }
    }//end TransferedMessageContract.

    /// <summary>
    /// Represents a message to be transfered in multiple channels.
    /// </summary>
    public class TransferedMessageContract2
    {
        private byte[] msg;
        public byte[] Msg
        {
            get { return msg; }
            set { msg = value; }
        }

        private System.Collections.Generic.List<string> destUserIDList;
        public System.Collections.Generic.List<string> DestUserIDList
        {
            get { return destUserIDList; }
            set { destUserIDList = value; }
        }

        private bool post = false;
        public bool Post
        {
            get { return post; }
            set { post = value; }
        }


        private ActionTypeOnChannelIsBusy action;
        public ActionTypeOnChannelIsBusy Action
        {
            get { return action; }
            set { action = value; }
        }
        /// <summary>
        /// Starts with an empty, non-null list, so callers can add destinations directly.
        /// </summary>
        public TransferedMessageContract2()
        {
            destUserIDList = new List<string>();
        }

        public TransferedMessageContract2(byte[] _msg, System.Collections.Generic.List<string> dest, bool _post, ActionTypeOnChannelIsBusy ac)
        {
            destUserIDList = new List<string>(); 
            msg = _msg;
            // The caller's own list is kept rather than a copy, so later changes to dest show up
            // here. A null dest leaves the list null.
            destUserIDList = dest;
            post = _post;
            action = ac;
        }
    }//end TransferedMessageContract2.
}
