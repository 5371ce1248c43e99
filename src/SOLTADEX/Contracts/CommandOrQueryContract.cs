namespace SOLTADEX.Contracts
{
    public class CommandOrQueryContract
    {
        MultimediaDeviceType type;
        int commandType;
        byte[] command;

        /// <summary>
        /// Defaults are Camera, command type 0 and no command bytes.
        /// </summary>
        public CommandOrQueryContract()
        {
            type = MultimediaDeviceType.Camera;
            commandType = 0;
            command = null;
        }
        public CommandOrQueryContract(MultimediaDeviceType type, int _commandType,byte[] _command) 
        {
            this.type = MultimediaDeviceType.Camera;
            commandType = 0;
            this.type = type;
            commandType = _commandType;
            // The caller's array is stored itself, so later changes to that array show in Command.
            command = _command;
        }

        public MultimediaDeviceType MultimediaDeviceType
        {
            get { return type; }
            set { type = value; }
        }

        public int CommandType
        {
            get { return commandType; }
            set { commandType = value; }
        }

        public byte[] Command
        {
            get { return command; }
            set { command = value; }
        }
    }
}
