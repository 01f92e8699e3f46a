/*
 * Closes PCScriptableObjectWithFactory over this type, giving a Factory that creates
 * PCGameSaveCommand.
 */
namespace PC.Commands
{
    public class PCGameSaveCommand : PCScriptableObjectWithFactory<PCGameSaveCommand>
    {
    }
}
