/* Stand-in for Iphlpapi.dll's SendARP: for an IPv4 address held by this machine it gives the
   hardware address of the interface holding it (six bytes, wire order). */
#include <ifaddrs.h>
#include <net/if.h>
#include <netinet/in.h>
#include <string.h>
#include <sys/ioctl.h>
#include <sys/socket.h>
#include <unistd.h>

int SendARP(unsigned int dest, unsigned int src, unsigned long *mac, unsigned int *len)
{
    struct ifaddrs *list, *i;
    struct ifreq ifr;
    int fd, found = 0;
    if (getifaddrs(&list) != 0)
        return 31; /* ERROR_GEN_FAILURE */
    for (i = list; i && !found; i = i->ifa_next)
        if (i->ifa_addr && i->ifa_addr->sa_family == AF_INET
            && ((struct sockaddr_in *)i->ifa_addr)->sin_addr.s_addr == dest) {
            memset(&ifr, 0, sizeof ifr);
            strncpy(ifr.ifr_name, i->ifa_name, IFNAMSIZ - 1);
            found = 1;
        }
    freeifaddrs(list);
    fd = socket(AF_INET, SOCK_DGRAM, 0);
    if (!found || fd < 0 || ioctl(fd, SIOCGIFHWADDR, &ifr) != 0) {
        if (fd >= 0)
            close(fd);
        return 67; /* ERROR_BAD_NET_NAME */
    }
    close(fd);
    *mac = 0;
    memcpy(mac, ifr.ifr_hwaddr.sa_data, 6);
    *len = 6;
    return 0;
}
