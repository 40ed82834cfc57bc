/* Stand-in for the Windows DLL wininet, with only InternetGetConnectedState: it reports a LAN
   connection when a network interface other than loopback is up. Built into libwininet.so beside
   fenlaTia.exe; fenlaTia/App.config maps the DLL's name to it. */
#include <ifaddrs.h>
#include <net/if.h>
#include <stddef.h>

#define INTERNET_CONNECTION_LAN 2

int InternetGetConnectedState(int *description, int reserved)
{
    struct ifaddrs *interfaces, *it;
    int connected = 0;

    (void)reserved;
    if (getifaddrs(&interfaces) != 0)
        return 0;
    for (it = interfaces; it != NULL; it = it->ifa_next)
        if ((it->ifa_flags & IFF_UP) && !(it->ifa_flags & IFF_LOOPBACK))
            connected = 1;
    freeifaddrs(interfaces);
    *description = connected ? INTERNET_CONNECTION_LAN : 0;
    return connected;
}
