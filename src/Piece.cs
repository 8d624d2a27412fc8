namespace TicTacToe
{
    class Piece
    {
        //Don't feel like styling the front end in a console application, so X's and O's will do
        private int number;
        private const string circle = "O";
        private const string axe = "X";
        /// <summary>
        /// Holds the square's number until it is played, so the board shows which numbers can still
        /// be chosen.
        /// </summary>
        public string dot { private set; get; }
        //Is this square taken?
        public bool taken { private set; get; }

        //Constructor
        public Piece(int number)
        {
            this.number = number;
            //Make .ToString() what's displayed
            dot = number.ToString();

            //Obviously square is not taken yet
            taken = false;
        }

        //Choose square 
        public void SetPiece(int player)
        {
                //Player one gets an O
                if (player == 1)
                {
                    dot = circle;
                }
                //All others get an X
                else
                {
                    dot = axe;
                }

                //Square is now taken
                taken = true;
        }

        //Reset
        public void Reset()
        {
            // Restores the digit shown at construction, so numbering stays 1 to 9 across rounds.
            dot = number.ToString();
            taken = false;
        }
    }
}
