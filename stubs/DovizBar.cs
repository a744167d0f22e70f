// Stand-in for DovizBar, the program that the updater fetches and starts.
class DovizBar
{
    static void Main()
    {
        System.Threading.Thread.Sleep(-1);
    }
}
