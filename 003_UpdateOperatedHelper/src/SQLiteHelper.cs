/*
 * Declares an empty SQLiteHelper class with no members.
 */
namespace UpdateOperatedHelper
{
    public class SQLiteHelper
    {
    }
}
