namespace Model
{
    public class Economics : DataAccess.Economics
    {
        // Parameterless constructor - needed for dependency injection
        public Economics()
        {
            // Do nothing for now
        }

    }        // end of Economics


}
