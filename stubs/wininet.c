/* Stand-in for the Windows system library wininet.dll, which Mono on Linux lacks.
 * It exports the one function the program imports (src/Base_Net.cs) and always reports a
 * connection; the program's own probe in Base_Net.getNetStatus then decides whether it is online. */

#define INTERNET_CONNECTION_LAN 0x02

int InternetGetConnectedState(int *connectionDescription, int reservedValue)
{
    (void)reservedValue;
    if (connectionDescription)
        *connectionDescription = INTERNET_CONNECTION_LAN;
    return 1;
}
