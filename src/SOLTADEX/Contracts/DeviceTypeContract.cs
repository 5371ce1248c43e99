namespace SOLTADEX.Contracts
{
     public class DeviceTypeContract
    {
         MultimediaDeviceType type;
         /// <summary>
         /// Without an argument, the device type defaults to Camera.
         /// </summary>
         public DeviceTypeContract() 
         {
             type = MultimediaDeviceType.Camera;
         }
         public DeviceTypeContract(MultimediaDeviceType type) 
         {
             this.type = type;
         }
         public MultimediaDeviceType MultimediaDeviceType
         {
             get { return type; }
             set { type = value; }
         }
    }
}
