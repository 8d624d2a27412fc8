/*
 * Runs a two-player console tic-tac-toe game that loops forever and starts a fresh board after
 * each win or tie. Main reads a square number, marks the matching Piece, switches the turn,
 * redraws through printNewBoard, and then asks WinCheck about the player who just moved. Every
 * method shares the same nine-Piece board array, which is never replaced; Reset clears each Piece
 * in place.
 */
using System;

namespace TicTacToe
{
    class Game
    {
        static void Main(string[] args)
        {
            //Counter to track number of squares filled
            int counter = 0;

            //Make and fill array with piece objects
            Piece[] board = new Piece[] {new Piece(1), new Piece(2), new Piece(3), new Piece(4), new Piece(5), new Piece(6), new Piece(7), new Piece(8), new Piece(9)};
            //Hold input
            string choice;
            // num receives the TryParse result; input that fails to parse or lies outside 1 to 9
            // falls through all three ifs, and the loop asks the same player again.
            int num = 0;
            //Player 1 starts
            int playerTurn = 1;
            //Print board for first time
            printNewBoard(board);
            //Main game loop
            while (true)
            {
                Console.WriteLine("Player {0} choose a square:", playerTurn);
                choice = Console.ReadLine();

                if(int.TryParse(choice, out num))
                {
                    if (num >= 1)
                    {
                        if (num <= 9)
                        {
                            //We subtract 1 becasue 0-index
                            num = num-1;
                            //Is the choosen square taken?
                            if (board[num].taken)
                            {
                                // The turn is not switched here, so the same player is prompted
                                // again.
                                Console.WriteLine("That spot is already taken");
                            }
                            else 
                            {
                                //Call setPiece to make the appropriate change
                                board[num].SetPiece(playerTurn);
                                // The turn flips before the win check, so playerTurn now names the
                                // opponent of the player who just moved.
                                playerTurn = (playerTurn == 1) ? 2 : 1;
                                counter++;
                                printNewBoard(board);

                                // WinCheck maps turn 2 to "O", the mark SetPiece gives player 1.
                                // For example, player 1 moves, playerTurn becomes 2, and the check
                                // looks for lines of O, which are the mover's marks.
                                if (WinCheck(board, playerTurn))
                                {
                                    // Flipping playerTurn back prints the number of the player who
                                    // just moved.
                                    Console.WriteLine("{0} has won!", (playerTurn == 1) ? 2 : 1);
                                    // Waits for Enter so the result stays on screen before Reset
                                    // clears the console.
                                    Console.ReadLine();
                                    Reset(board);
                                    counter = 0;
                                }
                                else if(counter > 8)
                                {
                                    // counter reaches 9 only when every square is filled; the win
                                    // check runs first, so a winning ninth move is reported as a
                                    // win.
                                    Console.WriteLine("It is a tie!!");
                                    Console.ReadLine();
                                    Reset(board);
                                    // playerTurn is not reset, so the next game starts with the
                                    // player who did not make the last move.
                                    counter = 0;
                                }
                            }
 
                        }
                        
                    }

                }
            
                
            }
            
        }

        //Prints the board
        private static void printNewBoard(Piece[] board)
        {
            // Clearing first keeps a single board on screen; unfilled squares print their number 1
            // to 9, which shows the value to type.
            Console.Clear();
            Console.WriteLine(@"
      |      |
  {0}   |  {1}   |  {2}  
      |      |      
---------------------
      |      |
  {3}   |  {4}   |  {5}  
      |      |      
---------------------
      |      |
  {6}   |  {7}   |  {8}  
      |      |      
", board[0].dot, board[1].dot, board[2].dot, board[3].dot, board[4].dot, board[5].dot, board[6].dot, board[7].dot, board[8].dot);
        }

        //Check for win
       private static bool WinCheck(Piece[] board, int playerTurn)
        {
            //Get the symbol of the player who just moved
            string player = (playerTurn == 1) ? "X" : "O";

            //Hard-coded checks

            if (board[0].dot == player && board[1].dot == player && board[2].dot == player)
            {
                // Indices run row by row, so 0-1-2, 3-4-5 and 6-7-8 are rows, the next three
                // checks are columns and the last two are diagonals.
                return true;
            }
            if (board[3].dot == player && board[4].dot == player && board[5].dot == player)
            {
                return true;
            }
            if (board[6].dot == player && board[7].dot == player && board[8].dot == player)
            {
                return true;
            }

            if (board[0].dot == player && board[3].dot == player && board[6].dot == player)
            {
                return true;
            }
            if (board[1].dot == player && board[4].dot == player && board[7].dot == player)
            {
                return true;
            }
            if (board[2].dot == player && board[5].dot == player && board[8].dot == player)
            {
                return true;
            }

            if (board[0].dot == player && board[4].dot == player && board[8].dot == player)
            {
                return true;
            }
            if (board[2].dot == player && board[4].dot == player && board[6].dot == player)
            {
                return true;
            }

            return false;
        }

        private static void Reset(Piece[] boardin)
        {
            //Loop through and call each objects reset method
            foreach(Piece p in boardin)
            {
                // Restores each square's number label and clears taken, reusing the same objects.
                p.Reset();
            }

            //Update view
            printNewBoard(boardin);
        }
    }
}
