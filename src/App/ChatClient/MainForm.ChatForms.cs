namespace App.ChatClient 
{
	internal partial class MainForm : Forms2.SkinFormBase, ESPlus.Application.CustomizeInfo.IIntegratedCustomizeHandler, ESPlus.Application.CustomizeInfo.ICustomizeHandler, Chat.Forms.IChatFormManager, Events2.IHeadImageProvider, ZenroNex.IHeadImageGetter
	{
		private void HandleLogonResponse(ESPlus.Application.Basic.LogonResponse a)
		{
			ZenroNex.Caches.BaseGlobalUserCache<VeldeLia.TBUser, VeldeLia.TBGroup> cache = (ZenroNex.Caches.BaseGlobalUserCache<VeldeLia.TBUser, VeldeLia.TBGroup>)userCache;
			
			// Any result other than Succeed disables auto-reconnect, closes the engine, shows the
			// failure caption and returns. Status, friend cache and online indicator are then left
			// untouched.
			if  (  (  ESPlus.Application.Basic.LogonResult  )  GetLogonResult  (  a  )  !=  ESPlus.Application.Basic.LogonResult.Succeed  )  
			{
				SetAutoReconnect  (  localUserName  ,  false  );
				CloseRapidEngine  (  localUserName  );
				
				SetViewHostCaption  (  chatBoxSink  ,  FormatFourArgs  (  Resources3.StringTable.GetString  (  37224  ),  GetCachedServiceValue  (  ),  GetUserShowName  (  cache.CurrentUser  )  ,  GetUserId  (  cache.CurrentUser  )  )  );
				
				ShowMessageDialog  (  Resources3.StringTable.GetString  (  37278  ),  GetCachedServiceValue  (  )  );
				
				return;
			}
			
			// Sent only after a successful logon and before the local status is applied.
			SendCustomizeData  (  GetCustomizeOutter  (  localUserName  )  ,  14  ,  null  );
			
			SetUserStatus  (  cache.CurrentUser  ,  userStatus  );
			
			RefreshFriendCache  (  userCache  );
		
			SetViewHostCaption  (  chatBoxSink  ,  FormatWithArguments  (  Resources3.StringTable.GetString  (  36734  ),  new object[] { GetCachedServiceValue  (  ),  GetUserShowName  (  cache.CurrentUser  )  ,  GetUserId  (  cache.CurrentUser  )  ,  ConvertUserStatusToText  (  GetUserStatus  (  cache.CurrentUser  )  ) }  )  );
			
			SetOnlineStatus  (  chatBoxSink  ,  GetUserStatus  (  cache.CurrentUser  )  );
		}
		private void CloseAllChatsOnUI()
		{
			// Closing chats touches forms, so it runs through the UI invoker rather than on the
			// calling thread.
			InvokeActionOnUi  (  GetDefaultServiceInstance  ()  ,  new  ESBasic  .  CbGeneric  (  CloseAllChats  )  );
		}
		private void CloseAllChats()
		{
			ZenroNex.Caches.BaseGlobalUserCache<VeldeLia.TBUser, VeldeLia.TBGroup> cache = (ZenroNex.Caches.BaseGlobalUserCache<VeldeLia.TBUser, VeldeLia.TBGroup>)userCache;
			
			SetUserStatus  (  cache.CurrentUser  ,  ZenroNex.UserStatus.OffLine  );
			
			SetViewHostCaption  (  chatBoxSink  ,  FormatFourArgs  (  Resources3.StringTable.GetString  (  37342  ),  GetCachedServiceValue  (  ),  GetUserShowName  (  cache.CurrentUser  )  ,  GetUserId  (  cache.CurrentUser  )  )  );
		
			SetOnlineStatus  (  chatBoxSink  ,  ZenroNex.UserStatus.OffLine  );
			
			// One-to-one forms get their channel reset and group forms get their transfer closed.
			// Neither collection is emptied here.
			foreach  (  ChatClient4  .  ChatForm  form  in chatForms.GetAllForms ())
			{
				ResetChannel  (  form  );
			}
			
			foreach  (  App.ChatListSkin  .  ChatFormAccessors  form  in groupChatForms.GetAllForms ())
			{
				CloseTransfer  (  form  );
			}
		}
		private void SetUserOffline( string a )
		{
			ChangeUserStatus2  (  userCache,  a  ,  ZenroNex  .  UserStatus  .  OffLine  )  ;
		}
		void OnFileResumed(string a, string b, string c, ulong e, ESPlus.FileTransceiver.ResumedProjectItem g, string h)
		{
			BeginInvokeOnControl  (  this  ,  new  ESPlus.Application.FileTransfering.CbFileRequestReceived  (  OpenFileTransferChat  )  ,  new  object[] { a , b , c , e , g , h }  );
		}
		void OpenFileTransferChat(string a, string b, string c, ulong e, ESPlus.FileTransceiver.ResumedProjectItem g, string h)
		{
			string d = (string)ParseUserId  (  h  );
			// f records whether h carried a user id. When it did, that id replaces b as the chat
			// partner.
			bool f = d != null;
			
			if  (  f  )
			{
				b = d;
			}
			
			ChatClient4.ChatForm form = GetChatForm  (  b  )  ;
			
			SendTextMessage  (  form  ,  a  ,  f  )  ;
			
			SetMuted  (  form  ,  true  )  ;
		}
		void FocusProjectChatOnUI( ESPlus.FileTransceiver.TransferingProject a ,  bool  b  )
		{
			// Projects that carry a transfer comment are skipped, and no chat window is opened for
			// them.
			if  (  GetTransferComment  (  a  )  !=  null  )
			{
				return  ;
			}
			
			(  (  ESBasic.Helpers.UiSafeInvoker  )  GetDefaultServiceInstance  (  )  )  .  ActionOnUI  <  ESPlus  .  FileTransceiver  .  TransferingProject  ,  bool  >  (  new  ESBasic  .  CbGeneric  <  ESPlus  .  FileTransceiver  .  TransferingProject  ,  bool  >  (  FocusProjectChat  )  ,  a  ,  b  )  ;
		}
		private void FocusProjectChat( ESPlus.FileTransceiver.TransferingProject a ,  bool  b  )
		{
			ChatClient4.ChatForm form = GetChatForm  (  (  string  )  GetDestUserId  (  a  )  )  ;
			
			SetMuted  (  form  ,  true  )  ;
		}
		public ChatClient4.ChatForm GetChatForm(string a)
		{
			try
			{
				ChatClient4.ChatForm form = chatForms.GetForm(a);
				
				if(null == form)
				{
					ZenroNex.Caches.BaseGlobalUserCache<VeldeLia.TBUser, VeldeLia.TBGroup> cache = (ZenroNex.Caches.BaseGlobalUserCache<VeldeLia.TBUser, VeldeLia.TBGroup>)userCache;
					
					ConnectP2P(GetP2PController(localUserName),a);
					
					form = new ChatClient4.ChatForm((ESPlus.Rapid.IRapidPassiveEngine)localUserName,(SessionStore.ChatEvent)userCache,cache.CurrentUser,cache.GetUser(a));
					
					chatForms.Add(form);
					
					SetFormTopMost  (  form,true  )  ;
					
					ShowControl2  (  form  )  ;
					
					// The window is shown while top-most so it opens in front of other windows.
					// This line then applies the user's setting for whether it stays top-most.
					SetFormTopMost  (  form,IsChatFormTopMost(GetSystemSettingsInstance())  )  ;
					
					// A waiting message for this user is delivered only when the window is first
					// created. A window that already exists just gets restored and focused.
					ParameterModels.NamedParameterSet pending = (ParameterModels.NamedParameterSet)LookupUserName(chatBoxSink,a);
					
					if  ( pending != null )
					{
						form.HandleReceivedMessage(pending.Parameters);
					}
					
					return form;
				}
				
				if  (  GetWindowState(form)  ==  System.Windows.Forms.FormWindowState.Minimized  )
				{
					SetWindowState( form, System.Windows.Forms.FormWindowState.Normal );
				}
				
				FocusControl( form );
				
				return  form  ;
			}
			catch  
			{
			}
			return null;
		}
		public ChatClient4.ChatForm  GetChatForm  ( VeldeLia.Task a )
		{
			try
			{
				ZenroNex.Caches.BaseGlobalUserCache<VeldeLia.TBUser, VeldeLia.TBGroup> cache = (ZenroNex.Caches.BaseGlobalUserCache<VeldeLia.TBUser, VeldeLia.TBGroup>)userCache;
				
				string userId = (string)GetTaskSellerId(a);
				
				// The chat partner is whichever side of the task is not the current user. For
				// example, with seller "s1", buyer "b1" and current user "s1", the chat opens with
				// "b1".
				if ( StringEquals(userId,GetUserId(cache.CurrentUser)) )
				{
					userId = (string)GetTaskBuyerId(a);
				}
				
				ChatClient4.ChatForm form = chatForms.GetForm(userId);
				
				if ( null == form )
				{
					// The P2P connection is requested before the form is built, for new windows
					// only.
					ConnectP2P(GetP2PController(localUserName),userId);
	
					form = new ChatClient4.ChatForm((ESPlus.Rapid.IRapidPassiveEngine)localUserName,a,(SessionStore.ChatEvent)userCache,cache.CurrentUser,cache.GetUser(userId));
					
					chatForms.Add(form);
					
					SetFormTopMost(form,true);
					
					ShowControl2(form);
					
					SetFormTopMost(form,IsChatFormTopMost(GetSystemSettingsInstance()));
					
					ParameterModels.NamedParameterSet pending = (ParameterModels.NamedParameterSet)LookupUserName(chatBoxSink,userId);
	
					if  ( pending != null )
					{
						form.HandleReceivedMessage(pending.Parameters);
					}
					
					return form;
				}
				
				if ( GetWindowState(form) == System.Windows.Forms.FormWindowState.Minimized )
				{
					SetWindowState( form, System.Windows.Forms.FormWindowState.Normal );
				}
				
				FocusControl( form );
			
				return form;
			}
			catch (System.Exception) 
			{
			}
			return null;
		}
		public ChatClient4.ChatForm  GetChatForm  ( VeldeLia.OtherTask a )
		{
			try
			{
				ZenroNex.Caches.BaseGlobalUserCache<VeldeLia.TBUser, VeldeLia.TBGroup> cache = (ZenroNex.Caches.BaseGlobalUserCache<VeldeLia.TBUser, VeldeLia.TBGroup>)userCache;
				
				string userId = (string)GetSellerId(a);
				
				if ( StringEquals(userId,GetUserId(cache.CurrentUser)) )
				{
					userId = (string)GetBuyerId(a);
				}
				
				ChatClient4.ChatForm form = chatForms.GetForm(userId);
				
				if ( null == form )
				{
					ConnectP2P(GetP2PController(localUserName),userId);

					// Unlike the task overload, this form is created with no task attached.
					form = new ChatClient4.ChatForm((ESPlus.Rapid.IRapidPassiveEngine)localUserName,(VeldeLia.Task)null,(SessionStore.ChatEvent)userCache,cache.CurrentUser,cache.GetUser(userId));
					
					chatForms.Add(form);
					
					SetFormTopMost(form,true);
					
					ShowControl2(form);
					
					SetFormTopMost(form,IsChatFormTopMost(GetSystemSettingsInstance()));
					
					ParameterModels.NamedParameterSet pending = (ParameterModels.NamedParameterSet)LookupUserName(chatBoxSink,userId);
	
					if  ( pending != null )
					{
						form.HandleReceivedMessage(pending.Parameters);
					}
					
					return form;
				}
				
				if ( GetWindowState(form) == System.Windows.Forms.FormWindowState.Minimized )
				{
					SetWindowState( form, System.Windows.Forms.FormWindowState.Normal );
				}
				
				FocusControl( form );
			
				return form;
			}
			catch (System.Exception) 
			{
			}
			return null;
		}
		/// <summary>
		/// Returns null when no window is open for this id, and never creates one.
		/// </summary>
		public ChatClient4.ChatForm GetExistedChatForm(string a)
		{
			return chatForms.GetForm(a);
		}
		public void CloseChatForm(string a)
		{
			try
			{
				ChatClient4.ChatForm form = chatForms.GetForm(a);
				
				if ( null != form )
				{
					CloseForm (form);
					
					// This clears only the local variable. Whether the form leaves chatForms
					// depends on CloseForm.
					form = null;
				}
			}
			catch 
			{
			}
		}
		public App.ChatListSkin.ChatFormAccessors GetGroupChatForm(string a)
		{			
			App.ChatListSkin.ChatFormAccessors form = groupChatForms.GetForm(a);
			
			if (form == null)
			{
				// Group windows are never made top-most, unlike one-to-one windows.
				form = new App.ChatListSkin.ChatFormAccessors ((ESPlus.Rapid.IRapidPassiveEngine)localUserName,a,(SessionStore.ChatEvent)userCache,this);
				
				groupChatForms.Add(form);
				
				ShowControl2(form);
				
				// Waiting group entries are delivered only to a newly created window.
				var pending = (ParameterStores.DescribedParameterSet)LookupUserNickname(chatBoxSink,a);
				
				if ( pending != null )
				{
					form.HandleReceivedMessage(pending.Entries);
				}
			}
			else
			{
				if ( GetWindowState(form) == System.Windows.Forms.FormWindowState.Minimized )
				{
					SetWindowState(form, System.Windows.Forms.FormWindowState.Normal);
				}
				FocusControl(form);
			}
			
			return form;
		}
		/// <summary>
		/// Returns null when no group window is open, and never creates one.
		/// </summary>
		public App.ChatListSkin.ChatFormAccessors GetExistedGroupChatForm(string a)
		{
			return groupChatForms.GetForm(a);
		}
	}
}
