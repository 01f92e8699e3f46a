/*
 * Inherits a nested Factory producing PCGameStartCommand by closing PCScriptableObjectWithFactory
 * over itself.
 */
namespace PC.Commands
{
    public class PCGameStartCommand : PCScriptableObjectWithFactory<PCGameStartCommand>
    {
    }
}
