/*
 * A memberless interface; the program resolves it from the UI container.
 */
namespace PC.UI
{
    public interface IUIController
    {
    }
}
