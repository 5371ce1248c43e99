using System;
using System.Collections.Generic;
using System.Drawing;
namespace App.ChatClient
{
	internal partial class MainForm :
		Forms2.SkinFormBase,
		ESPlus.Application.CustomizeInfo.IIntegratedCustomizeHandler,
		ESPlus.Application.CustomizeInfo.ICustomizeHandler,
		Chat.Forms.IChatFormManager,
		Events2.IHeadImageProvider,
		ZenroNex.IHeadImageGetter
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void HandleInformation(string sourceUserId, int informationType, byte[] info)
		{
			if (!this.isReady)
			{
				return;
			}
			switch (informationType)
			{
				case 0:
				case 1:
				case 2:
				case 3:
				case 4:
				case 5:
				case 6:
				case 7:
				case 8:
				case 9:
				case 10:
				case 11:
				case 12:
				case 13:
				case 15:
				case 17:
				case 19:
				case 20:
				case 21:
				case 22:
				case 25:
				case 27:
				case 46:
				{
					object tag = null;
					if (informationType == 15)
					{
						VeldeLia.OfflineMessage offlineMessage = ((ESPlus.Serialization.ICompactSerializer)GetDefaultSerializer()).Deserialize<VeldeLia.OfflineMessage>(info, 0);
						if (GetInformationType(offlineMessage) == 0)
						{
							byte[] offlineInfo = (byte[])GetInformation(offlineMessage);
							sourceUserId = (string)GetSourceUserId(offlineMessage);
							ZenroNex.Records.ChatMessageRecord offlineRecord = new ZenroNex.Records.ChatMessageRecord(sourceUserId, (string)GetCurrentUserId(this.localUserName), offlineInfo, false);
							InsertChatMessage(GetSharedService(), offlineRecord);
							ZenroNex.Controls.ChatBoxContent offlineContent = ((ESPlus.Serialization.ICompactSerializer)GetDefaultSerializer()).Deserialize<ZenroNex.Controls.ChatBoxContent>(offlineInfo, 0);
							tag = new ESBasic.Parameter<ZenroNex.Controls.ChatBoxContent, DateTime>(offlineContent, GetTime(offlineMessage));
						}
					}
					if (informationType == 17)
					{
						VeldeLia.OfflineFileResultNotifyContract result = ((ESPlus.Serialization.ICompactSerializer)GetDefaultSerializer()).Deserialize<VeldeLia.OfflineFileResultNotifyContract>(info, 0);
						sourceUserId = (string)GetAccepterId(result);
					}
					if (informationType == 0)
					{
						if (info != null)
						{
							ZenroNex.Records.ChatMessageRecord chatMsg = new ZenroNex.Records.ChatMessageRecord(sourceUserId, (string)GetCurrentUserId(this.localUserName), info, false);
							InsertChatMessage(GetSharedService(), chatMsg);
						}
						ZenroNex.Controls.ChatBoxContent chatBoxContent = ((ESPlus.Serialization.ICompactSerializer)GetDefaultSerializer()).Deserialize<ZenroNex.Controls.ChatBoxContent>(info, 0);
						SendData(this.chatBoxSink, sourceUserId, informationType, info, chatBoxContent);
						return;
					}
					SendData(this.chatBoxSink, sourceUserId, informationType, info, tag);
					return;
				}
			}
			if (GetInvokeRequired(this))
			{
				BeginInvokeOnControl(this, new ESBasic.CbGeneric<string, int, byte[]>(this.HandleInformation), new object[]
				{
					sourceUserId,
					informationType,
					info
				});
				return;
			}
			try
			{
				if (informationType == 280)
				{
					List<VeldeLia.ProductrRlease> releases = ((ESPlus.Serialization.ICompactSerializer)GetDefaultSerializer()).Deserialize<List<VeldeLia.ProductrRlease>>(info, 0);
					if (releases != null && GetListCount(releases) > 0)
					{
						UpdateClient.UpdateChecker checker = new UpdateClient.UpdateChecker();
						VeldeLia.Updater.Response response = new VeldeLia.Updater.Response();
						VeldeLia.Updater.VersionList versionList = new VeldeLia.Updater.VersionList();
						foreach (VeldeLia.ProductrRlease release in releases)
						{
							VeldeLia.Updater.VersionItem item = new VeldeLia.Updater.VersionItem();
							SetVersionItemText(item, GetWhatsNew(release));
							SetVersionItemVersion(item, GetReleaseVersion(release));
							versionList.Add(item);
						}
						SetResponseVersionList(response, versionList);
						SetResponsePackageType(response, GetPackageType(releases[0]));
						SetResponsePackageUrl(response, GetPackageUrl(releases[0]));
						if (GetUpdateState(releases[0]) == 0)
						{
							SetHState(response, VeldeLia.Updater.UpdateHState.HasNewVersion);
						}
						else
						{
							SetHState(response, VeldeLia.Updater.UpdateHState.MustUpdate);
						}
						AddUpdateResponse(checker, response);
						AppUpdater.UpdateForm updateForm = new AppUpdater.UpdateForm(checker);
						SetUpdateState(updateForm, GetHState(response));
						ProcessUpdateAction(updateForm, Actions.FormShowMode.Dialog);
						SetDocumentText(updateForm.webBrowserNotes, GetWhatsNewHtml(response));
						ShowDialogForm(updateForm);
					}
					return;
				}
				if (informationType == 18)
				{
					ChatClient4.ChatForm chatForm = this.chatForms.GetForm(sourceUserId);
					if (chatForm != null)
					{
						DisplayPanel(chatForm);
					}
					return;
				}
				if (informationType == 45)
				{
					string friendId = (string)DecodeBytes(GetUtf8Encoding(), info);
					RemoveFriend(this.userCache, friendId);
					return;
				}
				if (informationType == 35)
				{
					VeldeLia.TBUser user = ((ESPlus.Serialization.ICompactSerializer)GetDefaultSerializer()).Deserialize<VeldeLia.TBUser>(info, 0);
					((ZenroNex.Caches.BaseGlobalUserCache<VeldeLia.TBUser, VeldeLia.TBGroup>)this.userCache).AddOrUpdateUser(user);
					return;
				}
				if (informationType == 37)
				{
					VeldeLia.UserStatusChangedContract statusChanged = ((ESPlus.Serialization.ICompactSerializer)GetDefaultSerializer()).Deserialize<VeldeLia.UserStatusChangedContract>(info, 0);
					ChangeUserStatus2(this.userCache, GetStatusChangedUserId(statusChanged), (ZenroNex.UserStatus)GetNewStatus(statusChanged));
					return;
				}
				if (informationType == 24)
				{
					VeldeLia.Core.SystemBroadcastPacket systemBroadcastPacket = ((ESPlus.Serialization.ICompactSerializer)GetDefaultSerializer()).Deserialize<VeldeLia.Core.SystemBroadcastPacket>(info, 0);
					if (systemBroadcastPacket != null)
					{
						AdPopup.AdPopupForm popup = new AdPopup.AdPopupForm();
						HandleSystemBroadcast(popup, systemBroadcastPacket);
						Rectangle rectangle = GetWorkingArea(GetPrimaryScreen());
						int num = rectangle.Width - GetControlWidth(popup);
						Rectangle rect = GetWorkingArea(GetPrimaryScreen());
						int num2 = rect.Height - GetControlHeight(popup);
						SetFormLocation2(popup, new Point(num, num2));
						ShowControl2(popup);
					}
					return;
				}
				switch (informationType)
				{
					case 192:
					case 201:
					case 203:
					case 206:
					case 272:
					case 276:
					case 277:
					case 285:
					case 510:
					case 518:
					case 551:
					case 558:
					case 563:
					case 566:
					case 568:
					case 570:
					case 580:
						byte[] decompressed = (byte[])GZipDecompress(info);
						SendEngineData(GetCurrentEngine(), sourceUserId, informationType, decompressed);
						break;
					default:
						SendEngineData(GetCurrentEngine(), sourceUserId, informationType, info);
						break;
				}
			}
			catch (Exception ex)
			{
				LogError(GetSharedCache(), ex, Resources3.StringTable.GetString(36556), ESBasic.Loggers.ErrorLevel.High);
			}
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public byte[] HandleQuery(string a, int b, byte[] c)
		{
			return null;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool CanHandle(int a)
		{
			return ContainsInformationType(a);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ProcessInformation(string sourceUserId, string groupId, int informationType, byte[] info)
		{
			if (!this.isReady)
			{
				return;
			}
			if (GetInvokeRequired(this))
			{
				BeginInvokeOnControl(this, new ESBasic.CbGeneric<string, string, int, byte[]>(this.ProcessInformation), new object[]
				{
					sourceUserId,
					groupId,
					informationType,
					info
				});
				return;
			}
			try
			{
				if (informationType == 0)
				{
					((ZenroNex.Caches.BaseGlobalUserCache<VeldeLia.TBUser, VeldeLia.TBGroup>)this.userCache).GetGroup(groupId);
					SendMessageData(this.chatBoxSink, sourceUserId, groupId, informationType, info);
					ZenroNex.Records.ChatMessageRecord record = new ZenroNex.Records.ChatMessageRecord(sourceUserId, groupId, info, true);
					InsertChatMessage(GetSharedService(), record);
					return;
				}
				if (informationType == 1)
				{
					string joinedUserId = (string)DecodeBytes(GetUtf8Encoding(), info);
					OnSomeoneJoinGroup2(this.userCache, groupId, joinedUserId);
					return;
				}
				if (informationType == 2)
				{
					string quitUserId = (string)DecodeBytes(GetUtf8Encoding(), info);
					OnSomeoneQuitGroup2(this.userCache, groupId, quitUserId);
					return;
				}
				if (informationType == 3)
				{
					string operatorId = (string)DecodeBytes(GetUtf8Encoding(), info);
					OnGroupDeleted2(this.userCache, groupId, operatorId);
					return;
				}
				if (informationType == 26)
				{
					VeldeLia.Core.SystemBroadcastPacket packet = ((ESPlus.Serialization.ICompactSerializer)GetDefaultSerializer()).Deserialize<VeldeLia.Core.SystemBroadcastPacket>(info, 0);
					if (packet == null)
					{
						return;
					}
					AdPopup.AdPopupForm popup = new AdPopup.AdPopupForm();
					HandleSystemBroadcast(popup, packet);
					Rectangle widthArea = GetWorkingArea(GetPrimaryScreen());
					int x = widthArea.Width - GetControlWidth(popup);
					Rectangle heightArea = GetWorkingArea(GetPrimaryScreen());
					int y = heightArea.Height - GetControlHeight(popup);
					SetFormLocation2(popup, new Point(x, y));
					ShowControl2(popup);
					return;
				}
				if (informationType == 14 || informationType == 35)
				{
					byte[] decompressed = (byte[])GZipDecompress(info);
					SendGroupData(GetCurrentEngine(), sourceUserId, groupId, informationType, decompressed);
				}
				else
				{
					SendGroupData(GetCurrentEngine(), sourceUserId, groupId, informationType, info);
				}
			}
			catch (Exception ex)
			{
				LogError(GetSharedCache(), ex, Resources3.StringTable.GetString(36612), ESBasic.Loggers.ErrorLevel.High);
			}
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void HandleGrabOtherTask(VeldeLia.GrabOtherTaskPacket packet)
		{
			ChatClient4.ChatForm chatForm = null;
			try
			{
				if (packet != null)
				{
					VeldeLia.GrabTaskState state = GetOtherTaskState(packet);
					if (state == VeldeLia.GrabTaskState.Agree)
					{
						if (StringEquals(GetOtherTaskSellerId(packet), GetUserId(GetEngineSessionId(GetCurrentEngine()))))
						{
							chatForm = GetChatForm((string)GetOtherTaskBuyerId(packet));
						}
						else
						{
							chatForm = GetChatForm((string)GetOtherTaskSellerId(packet));
						}
						if (chatForm != null)
						{
							ShowControl2(chatForm);
							FocusControl(chatForm);
						}
					}
				}
			}
			catch
			{
			}
		}
	}
}
