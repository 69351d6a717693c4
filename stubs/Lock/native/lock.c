/* Stand-in for the hardware lock's native library (Jj16Lock.dll, Jj16Lock64.dll): no device is
   found, so every call the program imports by ordinal (#1, #2, ...) answers 0 - false, no id, no
   error code - and fills no buffer. build.sh gives this one function each ordinal's name. */
int lock_no_device(void)
{
    return 0;
}
