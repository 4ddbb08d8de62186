/*
 * Stand-in for wininet.dll (the Windows Internet API), of which the program calls only
 * InternetGetConnectedState (src/TcMainWindow.Designer.cs, src/TcMainViewer.cs) to learn
 * whether the machine is online before it opens a web supplement.
 * Built by src/ALVAZA.csproj into the program's folder as libwininet.so; the program's
 * .config (src/App.config) maps "wininet" to it for Mono.
 * The answer comes from this machine's network interfaces: online when some interface other
 * than loopback is up and has an IPv4 or IPv6 address.
 */
#include <ifaddrs.h>
#include <net/if.h>
#include <sys/socket.h>
#include <stddef.h>

#define INTERNET_CONNECTION_LAN 0x02

/* Returns a Win32 BOOL; *lpdwFlags receives the connection flags. dwReserved must be 0. */
int InternetGetConnectedState(unsigned int *lpdwFlags, unsigned int dwReserved)
{
	struct ifaddrs *list, *ifa;
	int online = 0;

	(void)dwReserved;
	if (getifaddrs(&list) == 0) {
		for (ifa = list; ifa != NULL; ifa = ifa->ifa_next) {
			if (ifa->ifa_addr == NULL || (ifa->ifa_flags & IFF_LOOPBACK) || !(ifa->ifa_flags & IFF_UP))
				continue;
			if (ifa->ifa_addr->sa_family == AF_INET || ifa->ifa_addr->sa_family == AF_INET6) {
				online = 1;
				break;
			}
		}
		freeifaddrs(list);
	}
	if (lpdwFlags != NULL)
		*lpdwFlags = online ? INTERNET_CONNECTION_LAN : 0;
	return online;
}
