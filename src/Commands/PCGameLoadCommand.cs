/*
 * Closes PCScriptableObjectWithFactory over itself, so its nested Factory creates
 * PCGameLoadCommand.
 */
namespace PC.Commands
{
    public class PCGameLoadCommand : PCScriptableObjectWithFactory<PCGameLoadCommand>
    {
    }
}
