namespace ChatClient4
{
	using ChatClient2;
	using ESBasic.ObjectManagement.Forms;
	using Forms2;
	using KbmWiuWhfl8uQsI5pS;
	using VeldeLia;
	using PasswordPrompt;
	using QuickMessages;
	using Resources3;
	using Storage;
	using System;
	using System.ComponentModel;
	using System.Runtime.CompilerServices;
	using System.Windows.Forms;
	
	internal partial class ChatForm : SkinFormBase, WeldaVodForm<string>, IChatHost
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ApplyTaskAction(object a, EventArgs b)
		{
			if (GetCurrentTask() == null)
			{
				return;
			}
			// Tasks in these states stop here with a message. Only other states reach the password
			// prompt.
			if (GetTaskState(GetCurrentTask()) == TaskState.ForceCancel
				|| GetTaskState(GetCurrentTask()) == TaskState.Success
				|| GetTaskState(GetCurrentTask()) == TaskState.SellerAgree
				|| GetTaskState(GetCurrentTask()) == TaskState.BuyerApplyCancel)
			{
				if (GetTaskState(GetCurrentTask()) != TaskState.BuyerApplyCancel)
				{
					ShowMessage(StringTable.GetString(3110));
				}
				else
				{
					ShowMessage(StringTable.GetString(3072));
				}
				return;
			}
			PasswordPromptForm passwordForm = new PasswordPromptForm();
			ProcessLongId(passwordForm, GetTaskId(GetCurrentTask()));
			ShowFormDialog(passwordForm);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CountRefresh(object a, EventArgs b)
		{
			retryCount++;
			RebuildLayout(false);
			LoadChatHistory();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnSendTaskClick(object a, EventArgs b)
		{
			// Without the SendTask power, the dialog never opens.
			if (!CheckUserPower(GetChatDataSource(), UserPower.SendTask))
			{
				return;
			}
			MessageForm messageForm = new MessageForm();
			try
			{
				WriteText(messageForm, GetTbUserId(currentUser));
				ShowFormDialog(messageForm);
			}
			finally
			{
				// Runs even if the dialog throws, so the form is always released.
				if (messageForm != null)
				{
					DisposeResource(messageForm);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void BuildContextMenu(object a, CancelEventArgs b)
		{
			ClearToolStripItems(GetToolStripItems(menuHost));
			// The menu is rebuilt on every opening, so it is cleared first to avoid duplicates.
			// Edits made in the quick-reply editor show up the next time it opens.
			foreach (QuiklyMsgItem msgItem in ((MessageStore)GetClientSession()).GetItems())
			{
				ToolStripMenuItem toolStripMenuItem = new ToolStripMenuItem((string)GetMessageText(msgItem));
				SetItemTag(toolStripMenuItem, msgItem);
				AddItemClickHandler(toolStripMenuItem, new EventHandler(OnMessageMenuClick));
				AddToolStripItem(GetToolStripItems(menuHost), toolStripMenuItem);
			}
			// The separator and editor entry always come last, even when no quick replies are
			// stored.
			ToolStripSeparator item = new ToolStripSeparator();
			AddToolStripItem(GetToolStripItems(menuHost), item);
			ToolStripMenuItem value = new ToolStripMenuItem(StringTable.GetString(3146));
			AddItemClickHandler(value, new EventHandler(OnDetailMenuClick));
			AddToolStripItem(GetToolStripItems(menuHost), value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnDetailMenuClick(object a, EventArgs b)
		{
			QuickMessageForm quickMessageForm = new QuickMessageForm();
			try
			{
				ShowFormDialog(quickMessageForm);
			}
			finally
			{
				if (quickMessageForm != null)
				{
					DisposeResource(quickMessageForm);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnMessageMenuClick(object a, EventArgs b)
		{
			ToolStripMenuItem toolStripMenuItem = a as ToolStripMenuItem;
			if (toolStripMenuItem == null)
			{
				return;
			}
			QuiklyMsgItem msgItem = GetItemTag(toolStripMenuItem) as QuiklyMsgItem;
			if (msgItem == null)
			{
				return;
			}
			// The text must be set before the send handler runs, because that handler sends at
			// once without further confirmation.
			SetControlText(avatarPictureBox, GetMessageText(msgItem));
			OnSendClicked(anchorControl, b);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CheckPlatformRoute(object a, EventArgs b)
		{
			if (GetCurrentTask() == null)
			{
				return;
			}
			// Tasks on these two platforms are refused with a message and are never attached.
			if (GetTaskPlatform(GetCurrentTask()) == TaskPlatform.TBLiuLiang
				|| GetTaskPlatform(GetCurrentTask()) == TaskPlatform.JDLiuLiang)
			{
				ShowMessage(StringTable.GetString(3172));
				return;
			}
			AttachTask(GetChatDataSource(), GetCurrentTask());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnCopyBuyerClick(object a, EventArgs b)
		{
			CopyTextToClipboard(GetControlText(buyerLabel));
			ShowMessage(StringTable.GetString(3196));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnCopySellerClick(object a, EventArgs b)
		{
			CopyTextToClipboard(GetControlText(detailLabel));
			ShowMessage(StringTable.GetString(3232));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnCopyAgentClick(object a, EventArgs b)
		{
			CopyTextToClipboard(GetControlText(agentContact));
			ShowMessage(StringTable.GetString(3272));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			// Any exception raised while disposing is swallowed, so closing the form never throws
			// from here.
			try
			{
				if (disposing && errorMessage != null)
				{
					DisposeResource(errorMessage);
				}
				base.Dispose(disposing);
			}
			catch
			{
			}
		}
	}
}
