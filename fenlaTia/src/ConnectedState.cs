/*
 * Reports whether the machine has an Internet connection by calling the WinINet
 * InternetGetConnectedState function and discarding the connection-type flags it outputs.
 */
using System.Runtime.InteropServices;

namespace fenlaTia
{
    class ConnectedState
    {
        const int INTERNET_CONNECTION_MODEM = 1;
        const int INTERNET_CONNECTION_LAN = 2;

        [DllImport("winInet.dll ")]
        private static extern bool InternetGetConnectedState(out int connectionDescription, int reservedValue);

        //判断是否连接了Internet   
        public bool IsConnected()
        {
            int Desc;
            return InternetGetConnectedState(out Desc, 0);
        }
    }
}
