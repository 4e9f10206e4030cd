namespace TORTEZA.FileSystemItems
{
    public class CommandObjects
    {
        public const string EnvironmentVarName = "Command Line Argument";// hold the name of argument to be passed as command line argument
    }
}
