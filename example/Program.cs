/*
 * Starts the game in the terminal: every line typed on standard input is one command for the engine.
 */
using System;

public static class Program {
    public static void Main() {
        new Commands(Console.Out).Run(Console.In);
    }
}
