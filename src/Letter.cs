/*
 * Pairs a plain-text string with its leet spelling.
 */
namespace Garmelin.LeetGen
{
    public class Letter
    {
        public string Clear;
        public string Leet;

        public Letter(string clear, string leet)
        {
            Clear = clear;
            Leet = leet;
        }
    }
}
