/*
 * Command-line demo of Xmlsave: it optionally writes the language or one indexed value taken from
 * the arguments, then prints the read result, LanguageNum and entries 0 to 2.
 */
using System;

namespace PCContrl
{
    /// <summary>
    /// 读写 Config/Config.xml 的示例：无参数读取，EN/CH 保存语言，INDEX VALUE 保存一项
    /// </summary>
    class Program
    {
        static void Main(string[] args)
        {
            if (args.Length == 1)
            {
                // Only the exact, case-sensitive "EN" maps to 1; any other single argument saves
                // 0.
                Xmlsave.LanguageNum = args[0] == "EN" ? 1 : 0;
                Xmlsave.WriteConfig();
            }
            else if (args.Length == 2)
            {
                // The first argument is the index; a non-numeric one throws before anything is
                // written.
                Xmlsave.WriteConfig(args[1], int.Parse(args[0]));
            }

            Console.WriteLine(Xmlsave.ReadConfig());
            Console.WriteLine("LanguageNum: " + Xmlsave.LanguageNum);
            for (int i = 0; i < 3; i++)
            {
                Console.WriteLine(i + ": " + Xmlsave.ReadConfig(i));
            }
        }
    }
}
