/*
 * Holds one URL string that any code can read but only code in this assembly can assign.
 */
namespace chatroom
{
    class axWindowsMediaPlayer
    {
        public string URL { get; internal set; }
    }
}
