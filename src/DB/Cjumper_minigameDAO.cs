/*
 * Declares Cjumper_minigameDAO, which holds no state and has an empty constructor.
 */
namespace DB
{
    public class Cjumper_minigameDAO
    {
        public Cjumper_minigameDAO()
        {
        }
    }
}
