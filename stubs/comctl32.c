/* Stand-in for the part of comctl32.dll that the ID controls call. Mono on Linux has no
   comctl32.dll; it loads libcomctl32.so in its place. _TrackMouseEvent accepts the request to
   report hovering and says it succeeded: Mono raises MouseHover by itself. */
int _TrackMouseEvent(void *tme)
{
    (void)tme;
    return 1;
}
