using SessionManager = Runtime.Sessions.SessionManager;
using SeekableBinaryWriter = BinaryStreams.SeekableBinaryWriter;
namespace Cryptography
{ 
 internal abstract class CipherTransform : ofDpHj0cPOBFALOvxbR.PacketHandler 
{
protected CipherTransform( SeekableBinaryWriter workMode, SessionManager resource):base( workMode, resource)
{
Initialize();
}
private static object Caption;
private static object BeginMessage;
private static object EndMessage;
protected static char Counter;
protected bool IsComplete;
protected int RemainingBlocks;
private long position;
private int bufferLength;
private byte mode;
protected CipherTransform( SeekableBinaryWriter workMode, int packetLength, SessionManager resource, bool isCanLog):base( workMode, packetLength, resource, isCanLog)
{
Initialize();
}
protected abstract void ProcessBlock( SeekableBinaryWriter packet, int packetNumber);
protected override void OnBeginContext( SeekableBinaryWriter requestPacketPayload)
{
}
public virtual void ProcessContext( SeekableBinaryWriter packet,bool isZeroBytes)
{
SetContextFlag( isZeroBytes );
try
{
// The writer's position is read before anything is written and is later handed to ProcessBlock, so
// this must come before the transformed bytes are appended.
int packetNumber = GetContextLength( packet );
byte[] data = null;
AttachContext( this, packet );
// The payload is built in a separate writer and read out whole; the finally disposes it even when
// building fails.
SeekableBinaryWriter packetReceived = new SeekableBinaryWriter();
try
{
LogMessage( GetParameters( Session ), BeginMessage );
BeginContext( this, packetReceived );
data = ( byte[] )FinishContext( packetReceived );
}
finally
{
if ( packetReceived != null )
DisposeContext(packetReceived);
}
LogMessage( GetParameters( Session ), EndMessage );
// The transformed bytes go into the packet before EndContext and ProcessBlock run.
byte[] target = ( byte[] )TransformBytes( this, data, 0, data.Length );

WriteBytes( packet, target );
EndContext( this, packet);
InvokeProcessBlock( this, packet, packetNumber);

}
catch ( System.Exception error )
{
// Failures are logged and rethrown unchanged, so callers still see them.
LogException( GetParameters( Session ), error );
throw;
}
}
/// <summary>
/// Counter stays in 1..32767: increment, keep the low 15 bits, then skip zero. Example: 32767 + 1 =
/// 32768, masked to 0, then bumped to 1.
/// </summary>
protected static char NextCounter(  )
{
Counter++;
Counter = (char)(Counter & 32767);
if ( Counter == 0 )
{
Counter++;
}
return Counter;
}

public override string ToString2(  )
{
return Resources3.StringTable.GetString(97576);
}
/// <summary>
/// Returns true when a block was still left before this call. The count is decremented even at
/// zero, so it can go below zero and later calls keep returning false.
/// </summary>
public bool ConsumeBlock(  )
{
int num = RemainingBlocks;
RemainingBlocks --;
return num > 0;
}
public bool IsComplete2(  )
{
return IsComplete;
}
public long GetPosition()
{
return position;
}
public void SetPosition( long startPosition)
{
position = startPosition;
}
public int GetBufferLength()
{
return bufferLength;
}
public void SetBufferLength( int packetNumber)
{
bufferLength = packetNumber;
}
protected virtual byte GetMode()
{
return mode;
}
protected virtual void SetMode( byte encryptionType)
{
mode = encryptionType;
}
public byte[] Key
{
get;
set;
}
internal static void Initialize()
{
Bootstrap5.StartupHelper.Run2();
}
static CipherTransform()
{
Initialize();
Caption = Resources3.StringTable.GetString(97628);
BeginMessage = Resources3.StringTable.GetString(97644);
EndMessage = Resources3.StringTable.GetString(97666);
// Random.Next is non-negative; casting to char keeps its low 16 bits, and the first NextCounter
// masks that to 15 bits.
Counter = (char)NextRandom(DataCodec.BinaryHelpers.SharedRandom);
}
internal static char ReadCounter()
{
return NextCounter();
}
internal static void InvokeSetMode(object handler, byte encryptionType)
{
((CipherTransform)handler).SetMode(encryptionType);
}
internal static int GetContextLength(object packet)
{
return ((SeekableBinaryWriter)packet).Position;
}
internal static void AttachContext(object handler, object packet)
{
((ofDpHj0cPOBFALOvxbR.PacketHandler)handler).InvokeWriteHeader((SeekableBinaryWriter)packet);
}
internal static object GetParameters(object session)
{
return ((SessionManager)session).GetGateway();
}
internal static void LogMessage(object logger, object message)
{
((BdsvAToanaUZ0LdKquM.FileLogger)logger).AppendMessage((string)message);
}
internal static void BeginContext(object handler, object packet)
{
((ofDpHj0cPOBFALOvxbR.PacketHandler)handler).InvokeWriteBody((SeekableBinaryWriter)packet);
}
internal static object FinishContext(object packet)
{
return ((SeekableBinaryWriter)packet).ReadAllBytes();
}
internal static void DisposeContext(object packet)
{
((System.IDisposable)packet).Dispose();
}
internal static object TransformBytes(object handler, object data, int offset, int count)
{
return ((ofDpHj0cPOBFALOvxbR.PacketHandler)handler).InvokeDecodeIncoming((byte[])data, offset, count);
}
internal static void WriteBytes(object packet, object data)
{
((SeekableBinaryWriter)packet).WriteBytes((byte[])data);
}
internal static void EndContext(object handler, object packet)
{
((ofDpHj0cPOBFALOvxbR.PacketHandler)handler).InvokeWriteVersion((SeekableBinaryWriter)packet);
}
internal static void InvokeProcessBlock(object handler, object packet, int packetNumber)
{
((CipherTransform)handler).ProcessBlock((SeekableBinaryWriter)packet, packetNumber);
}
internal static void LogException(object logger, object error)
{
((BdsvAToanaUZ0LdKquM.FileLogger)logger).LogException((System.Exception)error);
}
internal static int NextRandom(object random)
{
return ((System.Random)random).Next();
}
}
}
