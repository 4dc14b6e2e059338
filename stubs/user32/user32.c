/*
 * Stand-in for Windows' user32 library: RegisterWindowMessage, the only user32 function the
 * program calls (through DllImport("user32")). Mono has no user32, so without this every window
 * message of the program throws. Build: gcc -shared -fPIC -o libuser32.so user32.c
 *
 * The message id is a hash of the name (FNV-1a over its bytes) folded into 0xC000-0xFFFF, the
 * range of registered messages, so the same name gives the same id in every process.
 */

int RegisterWindowMessage(const char *name)
{
    unsigned int hash = 2166136261u;
    const unsigned char *p;

    if (name == 0 || *name == 0)
    {
        return 0;
    }
    for (p = (const unsigned char *)name; *p != 0; p++)
    {
        hash ^= *p;
        hash *= 16777619u;
    }
    return (int)(0xC000u + hash % 0x4000u);
}
