using System;
using System.Collections.Generic;
using System.Threading;
using ESBasic;
using VeldeLia;
using MemberModels;
namespace RoomCommands
{
internal partial class RoomCommandHandler: VeldeLia.Models.ModelEntity<RoomCommandHandler>
{
/// <summary>
/// Lock-free removal: if another thread swaps the field between the read and the CompareExchange,
/// the loop retries on the newer list. Removing the last handler leaves the field null.
/// </summary>
public void RemoveGrabTaskListener(CbGeneric<GrabTaskPacket> handler)
{
CbGeneric<GrabTaskPacket> current=onGrabTaskResult;
CbGeneric<GrabTaskPacket> previous;
do
{
previous=current;
CbGeneric<GrabTaskPacket> updated=(CbGeneric<GrabTaskPacket>)Delegate.Remove(previous,handler);
current=Interlocked.CompareExchange(ref onGrabTaskResult,updated,previous);
}
while(current!=previous);
}
public void AddGrabTaskListener(CbGeneric<GrabTaskPacket> handler)
{
CbGeneric<GrabTaskPacket> current=onGrabTaskResult;
CbGeneric<GrabTaskPacket> previous;
do
{
previous=current;
CbGeneric<GrabTaskPacket> updated=(CbGeneric<GrabTaskPacket>)Delegate.Combine(previous,handler);
current=Interlocked.CompareExchange(ref onGrabTaskResult,updated,previous);
}
while(current!=previous);
}
/// <summary>
/// Same compare-and-swap retry as the remove methods, so concurrent adds never lose a handler.
/// </summary>
public void AddGrabOtherTaskListener(CbGeneric<GrabOtherTaskPacket> handler)
{
CbGeneric<GrabOtherTaskPacket> current=grabOtherTaskListeners;
CbGeneric<GrabOtherTaskPacket> previous;
do
{
previous=current;
CbGeneric<GrabOtherTaskPacket> updated=(CbGeneric<GrabOtherTaskPacket>)Delegate.Combine(previous,handler);
current=Interlocked.CompareExchange(ref grabOtherTaskListeners,updated,previous);
}
while(current!=previous);
}
public void RemoveGrabOtherTaskListener(CbGeneric<GrabOtherTaskPacket> handler)
{
CbGeneric<GrabOtherTaskPacket> current=grabOtherTaskListeners;
CbGeneric<GrabOtherTaskPacket> previous;
do
{
previous=current;
CbGeneric<GrabOtherTaskPacket> updated=(CbGeneric<GrabOtherTaskPacket>)Delegate.Remove(previous,handler);
current=Interlocked.CompareExchange(ref grabOtherTaskListeners,updated,previous);
}
while(current!=previous);
}
public void AddAccountUpdatedListener(CbGeneric<AccountInfo> handler)
{
CbGeneric<AccountInfo> current=onAccountUpdated;
CbGeneric<AccountInfo> previous;
do
{
previous=current;
CbGeneric<AccountInfo> updated=(CbGeneric<AccountInfo>)Delegate.Combine(previous,handler);
current=Interlocked.CompareExchange(ref onAccountUpdated,updated,previous);
}
while(current!=previous);
}
public void RemoveAccountUpdatedListener(CbGeneric<AccountInfo> handler)
{
CbGeneric<AccountInfo> current=onAccountUpdated;
CbGeneric<AccountInfo> previous;
do
{
previous=current;
CbGeneric<AccountInfo> updated=(CbGeneric<AccountInfo>)Delegate.Remove(previous,handler);
current=Interlocked.CompareExchange(ref onAccountUpdated,updated,previous);
}
while(current!=previous);
}
public void AddSetUserStateListener(CbGeneric<SetUserStateBool> handler)
{
CbGeneric<SetUserStateBool> current=onUserStateChanged;
CbGeneric<SetUserStateBool> previous;
do
{
previous=current;
CbGeneric<SetUserStateBool> updated=(CbGeneric<SetUserStateBool>)Delegate.Combine(previous,handler);
current=Interlocked.CompareExchange(ref onUserStateChanged,updated,previous);
}
while(current!=previous);
}
public void RemoveSetUserStateListener(CbGeneric<SetUserStateBool> handler)
{
CbGeneric<SetUserStateBool> current=onUserStateChanged;
CbGeneric<SetUserStateBool> previous;
do
{
previous=current;
CbGeneric<SetUserStateBool> updated=(CbGeneric<SetUserStateBool>)Delegate.Remove(previous,handler);
current=Interlocked.CompareExchange(ref onUserStateChanged,updated,previous);
}
while(current!=previous);
}
/// <summary>
/// Subscribes to PacketReceived, which DispatchPacket raises for every packet it routes.
/// </summary>
public void AddPacketReceivedListener(CbGeneric<string,int,byte[]> handler)
{
CbGeneric<string,int,byte[]> current=PacketReceived;
CbGeneric<string,int,byte[]> previous;
do
{
previous=current;
CbGeneric<string,int,byte[]> updated=(CbGeneric<string,int,byte[]>)Delegate.Combine(previous,handler);
current=Interlocked.CompareExchange(ref PacketReceived,updated,previous);
}
while(current!=previous);
}
public void RemovePacketReceivedListener(CbGeneric<string,int,byte[]> handler)
{
CbGeneric<string,int,byte[]> current=PacketReceived;
CbGeneric<string,int,byte[]> previous;
do
{
previous=current;
CbGeneric<string,int,byte[]> updated=(CbGeneric<string,int,byte[]>)Delegate.Remove(previous,handler);
current=Interlocked.CompareExchange(ref PacketReceived,updated,previous);
}
while(current!=previous);
}
/// <summary>
/// Routes a packet by command code. Any handler exception is swallowed so that listeners still
/// receive the packet.
/// </summary>
public void DispatchPacket(string a,int b,byte[] c)
{
try
{
switch(b)
{
case 501:
OnRoomStateReceived(a,b,c);
break;
case 564:
systemConfig=((ESPlus.Serialization.ICompactSerializer)GetDefaultSerializer()).Deserialize<SystemConfig>(c,0);
break;
case 568:
SetReleasedTaskTempPage(((ESPlus.Serialization.ICompactSerializer)GetDefaultSerializer()).Deserialize<ReleasedTaskTempPage>(c,0));
// A null page becomes an empty page with an empty task list, so readers can iterate without null
// checks.
if(GetReleasedTaskTempPage()==null)
{
SetReleasedTaskTempPage(new ReleasedTaskTempPage());
GetReleasedTaskTempPage().ReleaseTasks=new List<ReleaseTaskTemp>();
}
break;
case 422:
// c is reassigned here, so PacketReceived listeners get the decompressed bytes for this code.
c=(byte[])DecompressGZip(c);
List<UserBelongRoom> e=((ESPlus.Serialization.ICompactSerializer)GetDefaultSerializer()).Deserialize<List<VeldeLia.UserBelongRoom>>(c,0);
ApplyUserBelongRooms(e);
break;
case 567:
HandleReleaseTaskPacket(a,b,c);
break;
case 283:
HandlePayTouchResult(a,b,c);
break;
case 282:
HandleLongPayTouch(a,b,c);
break;
case 420:
OnRoomInfoReceived(a,b,c);
break;
case 270:
try
{
SensitiveKeys=((ESPlus.Serialization.ICompactSerializer)GetDefaultSerializer()).Deserialize<List<VeldeLia.TextSensitiveKey>>(c,0);
if(SensitiveKeys==null)
{
SensitiveKeys=new List<VeldeLia.TextSensitiveKey>();
}
}
catch
{
SensitiveKeys=new List<VeldeLia.TextSensitiveKey>();
}
break;
case 31:
HandleAccountInfoPacket(a,b,c);
break;
case 204:
UserPowerInfo g=((ESPlus.Serialization.ICompactSerializer)GetDefaultSerializer()).Deserialize<UserPowerInfo>(c,0);
// Only replaces the rights when both the room id and the user id match the current ones.
if(currentUser!=null&&AreStringsEqual(GetPowerInfoRoomId(currentUser),GetPowerInfoRoomId(g))&&AreStringsEqual(GetPowerInfoUserId(g),GetPowerInfoUserId(currentUser)))
{
currentUser=g;
}
break;
case 137:
string h=(string)DecodeBytes(GetUtf8Encoding(),c);
if(!IsTextEmpty(h))
{
ShowMessageBox(h);
}
break;
case 30:
SetPersonalInfo(((ESPlus.Serialization.ICompactSerializer)GetDefaultSerializer()).Deserialize<PersonalInfo>(c,0));
break;
case 272:
SetOtherReleasedTaskTempPage(((ESPlus.Serialization.ICompactSerializer)GetDefaultSerializer()).Deserialize<OtherReleasedTaskTempPage>(c,0));
if(GetOtherReleasedTaskTempPage()==null)
{
SetOtherReleasedTaskTempPage(new OtherReleasedTaskTempPage());
GetOtherReleasedTaskTempPage().ReleaseTasks=new List<OtherReleaseTaskTemp>();
}
break;
case 274:
HandleOtherTaskUpdate(a,b,c);
break;
case 133:
ProcessCommand(a,a,b,c);
break;
case 504:
ApplySubRooms(a,b,c);
break;
case 569:
HandleGrabTaskPacket(a,b,c);
break;
case 571:
HandleArbitrateTaskPacket(a,b,c);
break;
default:break;
}
}
catch(Exception)
{
}
try
{
if(PacketReceived != null)
    {
    PacketReceived(a,b,c);
    }
}
catch
{
}
}
public void ApplySubRooms(string a,int b,byte[] c)
{
c=(byte[])DecompressGZip(c);
GetSubRoomsPacket e=((ESPlus.Serialization.ICompactSerializer)GetDefaultSerializer()).Deserialize<GetSubRoomsPacket>(c,0);
// Both early returns come before the try, so the panel is not shown again on these paths.
if(SubRoomItems()==null)
{
return;
}
if(e==null)
{
return;
}
SetRoom((Room)GetSubRoomsRoom(e));
RefreshRoomNodeBinder(GetItemCollection(SubRoomItems()));
ReloadRoomPanel(SubRoomItems());
try
{
try
{
foreach(VeldeLia.SubRoom g in e.SubRooms)
{
TaskNode h=new TaskNode();
SetRoomNodeKey(h,GetSubRoomId2(g));
AddRoomNodeItem(h,g);
SetRoomNodeText(h,GetSubRoomName(g));
if(AreStringsEqual(GetSubRoomId2(g),GetReceptionRoomId(GetRoom())))
{
SetRoomNodeFlag(h,true);
}
if(IsTextEmpty(GetSubRoomParentId(g)))
{
BindRoomNode(GetItemCollection(SubRoomItems()),h);
}
else
{
// The parent is only looked for among top-level items, so it must already be bound earlier in
// SubRooms.
for(int m=0;m<GetRoomNodeCount(GetItemCollection(SubRoomItems()));m++)
{
TaskNode o=(TaskNode)GetItemAt(GetItemCollection(SubRoomItems()),m);
if(AreStringsEqual(GetRoomNodeSubItems(o),GetSubRoomParentId(g)))
{
AddRoomNodeToList(GetRoomNodeValue(o),h);
}
}
}
if(e.UserBelongRooms!=null)
{
foreach(VeldeLia.UserBelongRoom t in e.UserBelongRooms)
{
// Only users whose current sub-room is this one are placed under its node.
if(!AreStringsEqual(GetCurSubRoomId(t),GetSubRoomId2(g)))
{
continue;
}
TaskNode w=RegisterUser(t);
if(AreStringsEqual(GetUserId2(t),GetUserId(GetCurrentUser())))
{
SetCurrentBelongRoom(GetCurrentUser(),t);
SubRoomSeting=g;
}
AddRoomNodeToList(GetRoomNodeValue(h),w);
}
}
if(GetSubRoomVirtualCount(g)>0&&!IsTextEmpty(GetSubRoomNickFormat(g)))
{
ResetServiceState(GetSharedServiceObject());
for(int x=0;x<GetSubRoomVirtualCount(g);x++)
{
VeldeLia.UserBelongRoom y=new VeldeLia.UserBelongRoom();
y.IsVirtualPeople=true;
// pendingCount is never reset here, so placeholder ids keep counting across sub-rooms and calls.
SetUserId(y,ConcatText(Resources3.StringTable.GetString(48004),pendingCount.ToString()));
pendingCount++;
SetUserNick(y,LookupServiceItem(GetSharedServiceObject(),GetSubRoomNickFormat(g)));
SetUserContribution(y,100);
SetUserMemberVip(y,VeldeLia.MemberVIP.Member);
// Any draw modulo 3 gives a gender of 0, 1 or 2. For example, 14 % 3 = 2.
SetUserGender(y,NextRandomInRange(randomSource,0,20)%3);
SetUserRoomId(y,GetSubRoomId(g));
SetUserSubRoomId(y,GetSubRoomId2(g));
SetUserCurSubRoomId(y,GetSubRoomId2(g));
TaskNode ac=RegisterUser(y);
AddRoomNodeToList(GetRoomNodeValue(h),ac);
}
}
ClearRoomNodeList(GetRoomNodeValue(h));
}
}
catch
{
}
}
finally
{
// Shows the panel even if building the tree threw partway through.
ShowRoomPanel(SubRoomItems());
}
}
}
}
