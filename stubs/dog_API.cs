// Stand-in for the dongle device's API. There is no dongle here: opening it always fails with a
// non-zero status.
using System;

public static class dog_API
{
    public static uint et_OpenToken(ref IntPtr handle, byte[] pid, int flags)
    {
        return 1;
    }
}
