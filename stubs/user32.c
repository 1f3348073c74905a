/*
 * Stand-in for user32, which Linux does not have: the one entry that the compile job reaches.
 * Built as libuser32.so beside the program, where Mono finds it for "user32" and "user32.dll".
 * LockWindowUpdate succeeds and does nothing: Mono draws without such a lock.
 */
int LockWindowUpdate(void *window)
{
    (void)window;
    return 1;
}
