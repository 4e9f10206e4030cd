// Stand-in for the product's startup program, which is not part of this source.
// SysToken.ValidateParameters.DeletePCFFile starts it from the program's folder; it starts and ends.
namespace Startup
{
    static class Program
    {
        static void Main()
        {
        }
    }
}
