/*
 * Declares a plain class whose nested factory takes no arguments and adds nothing.
 */
using Zenject;

namespace PC.WorldView
{
    public class PCWorldViewRangesHighlightController
    {
        public class Factory : PlaceholderFactory<PCWorldViewRangesHighlightController>
        {
        }
    }
}
