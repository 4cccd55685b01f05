/*
 * A console calculator that reads two numbers and a one-character operator, applies +, -, * or /
 * to them, and prints the result. Between steps it draws text progress bars and waits through
 * fixed and random sleeps. After the result it waits for Enter and calls Main again, so every
 * round starts from fresh local state.
 */
using System;
using System.Threading;

namespace BestCalculator
{
    class Program
    {
        static void Main()
        {
            Console.WriteLine("Welcome to the Best Calculator!");

            Console.WriteLine("\nBooting up...");

            // Each pass redraws the whole bar: i+1 '#' marks, then 24-i dashes, 25 cells in all.
            // For i=2 that is "[###" followed by 22 dashes and "]". The sleep is 20 ms per '#', so
            // the bar takes (1+2+…+25)×20 = 6500 ms.
            for (int i = 0; i < 25; i++)
            {
                Console.Write("[");
                for (int j = 0; j <= i; j++)
                {
                    Console.Write("#");
                    Thread.Sleep(20);
                }
                for (int j = i + 1; j < 25; j++)
                {
                    Console.Write("-");
                }
                // The carriage return moves the cursor back to the start of the line without a
                // newline, so the next pass draws over this bar. The "\n" in the next prompt keeps
                // the last, full bar on screen.
                Console.Write("]\r");
            }

            Console.Write("\nEnter the first number: ");
            double num1;
            // Asks again until the line parses as a double under the current culture; an empty
            // line fails and asks again.
            while (!double.TryParse(Console.ReadLine(), out num1))
            {
                Console.Write("Invalid input. Please enter a valid number: ");
            }

            Console.WriteLine("\nCalculating first input...");
            // This is a 10-cell bar at 100 ms per '#', so it takes (1+…+10)×100 = 5500 ms.
            for (int i = 0; i < 10; i++)
            {
                Console.Write("[");
                for (int j = 0; j <= i; j++)
                {
                    Console.Write("#");
                    Thread.Sleep(100);
                }
                for (int j = i + 1; j < 10; j++)
                {
                    Console.Write("-");
                }
                Console.Write("]\r");
            }

            Console.Write("\nEnter the second number: ");
            double num2;
            while (!double.TryParse(Console.ReadLine(), out num2))
            {
                Console.Write("Invalid input. Please enter a valid number: ");
            }

            Console.WriteLine("\nCalculating second input...");
            for (int i = 0; i < 10; i++)
            {
                Console.Write("[");
                for (int j = 0; j <= i; j++)
                {
                    Console.Write("#");
                    Thread.Sleep(100);
                }
                for (int j = i + 1; j < 10; j++)
                {
                    Console.Write("-");
                }
                Console.Write("]\r");
            }

            Console.WriteLine("\nSelect an operation (+, -, *, /): ");
            char operation;
            // char.TryParse succeeds only when the line is exactly one character, so "++" or " +"
            // asks again. Any single character passes here; characters other than the four
            // operators reach the default case below.
            while (!char.TryParse(Console.ReadLine(), out operation))
            {
                Console.Write("Invalid input. Please enter a valid operation (+, -, *, /): ");
            }

            Console.WriteLine("\nCalculating selected operation...");
            for (int i = 0; i < 10; i++)
            {
                Console.Write("[");
                for (int j = 0; j <= i; j++)
                {
                    Console.Write("#");
                    Thread.Sleep(100);
                }
                for (int j = i + 1; j < 10; j++)
                {
                    Console.Write("-");
                }
                Console.Write("]\r");
            }

            Thread.Sleep(500);

            Console.WriteLine("\nCalculating...");
            for (int i = 0; i < 10; i++)
            {
                Console.Write("[");
                for (int j = 0; j <= i; j++)
                {
                    Console.Write("#");
                    Thread.Sleep(100);
                }
                for (int j = i + 1; j < 10; j++)
                {
                    Console.Write("-");
                }
                Console.Write("]\r");
            }

            Console.WriteLine("\nAdding some necessary delays...");
            // One Random instance serves both delay loops. Next(100, 1000) returns 100 to 999 ms,
            // so each loop of ten sleeps 1 to just under 10 seconds.
            Random random = new Random();
            for (int i = 0; i < 10; i++)
            {
                int delay = random.Next(100, 1000);
                Thread.Sleep(delay);
                Console.Write("Delay " + (i + 1) + ": " + delay + " ms\n");
            }

            Console.WriteLine("\nPerforming the operation in a very efficient way...");
            double result = 0;
            // The inputs never change inside a loop, so a million passes leave result equal to one
            // evaluation.
            switch (operation)
            {
                case '+':
                    for (int i = 0; i < 1000000; i++)
                    {
                        result = num1 + num2;
                    }
                    break;
                case '-':
                    for (int i = 0; i < 1000000; i++)
                    {
                        result = num1 - num2;
                    }
                    break;
                case '*':
                    for (int i = 0; i < 1000000; i++)
                    {
                        result = num1 * num2;
                    }
                    break;
                // Double division does not throw. Dividing by zero gives Infinity, -Infinity or
                // NaN, and that value is printed as the result.
                case '/':
                    for (int i = 0; i < 1000000; i++)
                    {
                        result = num1 / num2;
                    }
                    break;
                // Returning here skips the result and the restart prompt. Because the restart call
                // is the last statement of Main, the return unwinds every earlier round and the
                // program ends.
                default:
                    Console.WriteLine("Invalid operation.");
                    return;
            }

            Console.WriteLine("\nAdding some more very necessary random delays...");
            for (int i = 0; i < 10; i++)
            {
                int delay = random.Next(100, 1000);
                Thread.Sleep(delay);
                Console.Write("Delay " + (i + 1) + ": " + delay + " ms\n");
            }

            Console.WriteLine("\nCalculating result...");
            for (int i = 0; i < 10; i++)
            {
                Console.Write("[");
                for (int j = 0; j <= i; j++)
                {
                    Console.Write("#");
                    Thread.Sleep(100);
                }
                for (int j = i + 1; j < 10; j++)
                {
                    Console.Write("-");
                }
                Console.Write("]\r");
            }
            // The concatenation formats the double with the current culture.
            Console.WriteLine("\n\nThe result is: " + result);

            Console.WriteLine("\nCalculating restart option...");
            // This is a 50-cell bar at 15 ms per '#', so it takes 1275×15 = 19125 ms.
            for (int i = 0; i < 50; i++)
            {
                Console.Write("[");
                for (int j = 0; j <= i; j++)
                {
                    Console.Write("#");
                    Thread.Sleep(15);
                }
                for (int j = i + 1; j < 50; j++)
                {
                    Console.Write("-");
                }
                Console.Write("]\r");
            }

            Console.WriteLine("\nPress enter to restart.");
            Console.ReadLine();

            // The restart is a nested call, not a loop, so each round adds a stack frame that
            // stays until the program ends.
            Main();
        }
    }
}
