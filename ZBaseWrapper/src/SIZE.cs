/*
 * Holds a width and height as the two integer fields cx and cy.
 */
namespace ZBaseWrapper
{
    public struct SIZE
    {
        public int cx;
        public int cy;
        /// <summary>
        /// Width and Height only alias cx and cy, with no checks or extra storage.
        /// </summary>
        public int Width { get { return cx; } set { cx = value; } }
        public int Height { get { return cy; } set { cy = value; } }
    }
};
