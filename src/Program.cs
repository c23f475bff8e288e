/*
 * Replaces every occurrence of one string with another in a text file, reading the whole file into
 * memory and then overwriting it with the edited text.
 */
using System;
using System.Linq;
using System.IO;

namespace CA_Replace
{
    class Program
    {
        static void Main(string[] args)
        {
            // With fewer than three arguments, only usage is printed and no file is touched; any
            // extra arguments are ignored.
            if (args.Count() < 3)
            {
                Console.WriteLine("请按照如下格式输入：  ca_replace.exe 目标文件名 关键字1 关键字2");
                Console.WriteLine("“关键字1”被“关键字2” 替换，且中间用空格代替");
            }
            else
            {
                // BaseDirectory is the program's folder, so args[0] is resolved beside the
                // executable rather than from the current directory.
                // An absolute path is used as given.
                string Directory = AppDomain.CurrentDomain.BaseDirectory;
                string path = Path.Combine(Directory, args[0]);
                string oldstr = null;
                FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read);
                StreamReader sr = new StreamReader(fs);
                oldstr = sr.ReadToEnd();
                // The match is ordinal and case-sensitive, and an empty args[1] throws before the
                // file is rewritten.
                oldstr = oldstr.Replace(args[1], args[2]);
                sr.Close();
                fs.Close(); 
                // The reader must be closed first because FileMode.Create truncates this same
                // file; the text is written back as UTF-8.
                FileStream fs1 = new FileStream(path, FileMode.Create, FileAccess.Write);
                StreamWriter sw1 = new StreamWriter(fs1);
                sw1.Write(oldstr);
                sw1.Close();
                fs1.Close();
                Console.WriteLine("替换完成!");
            }
        }
    }
}
