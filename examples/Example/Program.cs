using System;
using SkatersMusicPlayer.Properties;

namespace Example {
    internal class Program {
        // Encrypts args[0] under the password in args[1] (none: the built-in key), prints the cipher and decrypts it back.
        private static void Main(string[] args) {
            string password = args.Length > 1 ? args[1] : string.Empty;
            string cipher = Crypt.crypt.kryptera(args[0], password, true);

            Console.WriteLine(cipher);
            Console.WriteLine(Crypt.crypt.kryptera(cipher, password, false));
            Console.WriteLine(Resources.QUESTION_END_PROGRAM);
        }
    }
}
