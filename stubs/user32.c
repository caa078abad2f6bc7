/* Stand-in for user32's HideCaret, which Mono cannot find off Windows.
   Built by ImageEditor.csproj into libuser32.so beside the program; there is no caret to hide. */
int HideCaret(void *hWnd)
{
    (void)hWnd;
    return 1;
}
