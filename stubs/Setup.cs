// Stand-in for the product's installer: it only shows that it ran.
class Setup
{
    static void Main()
    {
        System.IO.File.WriteAllText(typeof(Setup).Assembly.Location + ".ran", System.DateTime.Now.ToString());
        System.Console.WriteLine("Setup ran");
    }
}
