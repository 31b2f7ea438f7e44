using System;
using System.Threading;

namespace Magic8Ball
{
    class Program
    {
        static void Main(string[] args)
        {
            // Saved before any color changes, so the loop can fall back to it for black and the
            // console is restored after the loop ends.
            ConsoleColor savedColor = Console.ForegroundColor;

            TellPeopleWhatProgramThisIs();

            Random r = new Random();

            // Next(10) gives 0 to 9, so this prints one number from 1 to 10 before the first
            // question.
            Console.WriteLine("{0}",r.Next(10)+1);

            while (true)
            {
                string question = GetQuestionFromUser();
                // The pause is 1 to 5 seconds; for example, Next(5) returning 2 gives a 3-second
                // wait.
                int waitTime = r.Next(5)+1;
                Console.WriteLine("Thinking about your answer...,stand by.....");
                // The wait runs before the input is checked, so empty input and quit also pause.
                Thread.Sleep(waitTime*1000);
                // Empty input skips the answer and asks again; the checks below compare
                // lower-cased text, so Quit or QUIT also ends the loop.
                if (question.Length == 0)
                {
                    Console.WriteLine("You need to type a question fool!");
                    continue;
                }
                else if (question.ToLower() == "quit")
                {
                    break; //exits the while loop
                }
                else if (question.ToLower() == "you suck")
                {
                    Console.WriteLine("You suck even more kopele");
                    break;
                }


                // Next(4) yields 0 to 3, which cast to Black, DarkBlue, DarkGreen and DarkCyan, so
                // one draw picks both the text color and which answer the switch prints.
                var color = (ConsoleColor)r.Next(4);
                Console.ForegroundColor = color == ConsoleColor.Black ? savedColor : color; // black can't be seen on a black background
                switch (color)
                {
                    case ConsoleColor.Black:
                        Console.WriteLine("DA!");
                        break;
                    case ConsoleColor.DarkBlue:
                        Console.WriteLine("NE!");
                        break;
                    case ConsoleColor.DarkGreen:
                        Console.WriteLine("opredeleno ne shte e :)");
                        break;
                    case ConsoleColor.DarkCyan:
                        Console.WriteLine("Opredeleno da :) !!!");
                        break;
                    default:
                        break;
                }
            }

            Console.ForegroundColor = savedColor;
        }

        private static void TellPeopleWhatProgramThisIs()
        {
            Console.ForegroundColor = ConsoleColor.Red;
            Console.Write("Magic 8 Ball");
            Console.ForegroundColor = ConsoleColor.Blue;
            Console.WriteLine("(by: Dana Example)");
        }

        /// <summary>
        /// Leaves the foreground yellow, so typed input shows in yellow until the loop sets an
        /// answer color.
        /// </summary>
        private static string GetQuestionFromUser()
        {
            Console.ForegroundColor = ConsoleColor.Red;
            Console.Write("Ask a question ?: ");
            Console.ForegroundColor = ConsoleColor.Yellow;
            return Console.ReadLine() ?? "quit"; // end of input quits
        }
    }
}
