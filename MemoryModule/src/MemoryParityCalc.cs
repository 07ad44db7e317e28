using System;
using HelperLibrary;

namespace MemoryModule
{
    /// <summary>
    /// Sets a parity bit at RowParityPosition in every row. Also keeps a column parity line at
    /// ColumnParityAddress: the XOR of all other lines and the preset.
    /// </summary>
    public class MemoryParityCalc
    {
        /// <summary>
        /// parity settings
        /// </summary>
        public enum ParityCalc : int
        {
            /// <summary>
            /// Spaltenparity (Quer)
            /// </summary>
            ColumnParity = 0,
            /// <summary>
            /// Zeilenparity (Hoch)
            /// </summary>
            RowParity = 1,
            /// <summary>
            /// both
            /// </summary>
            both = 2
        }

        #region Settings



        /// <summary>
        /// Column parity row address
        /// </summary>
        private uint mColumnParityAddress;
        /// <summary>
        /// Column parity row address
        /// </summary>
        public uint ColumnParityAddress
        {
            get { return mColumnParityAddress; }
            set { mColumnParityAddress = value; }
        }

        /// <summary>
        /// Row parity position
        /// </summary>
        private uint mRowParityPosition;
        /// <summary>
        /// Row parity position
        /// </summary>
        public uint RowParityPosition
        {
            get { return mRowParityPosition; }
            set { mRowParityPosition = value; }
        }


        /// <summary>
        /// Preset for the column parity calc
        /// </summary>
        private uint mColumnParityPreset;

        /// <summary>
        /// Preset for the column parity calc
        /// </summary>
        public uint ColumnParityPreset
        {
            get { return mColumnParityPreset; }
            set { mColumnParityPreset = value; }
        }




        private ParityCalc mCalcSetting;

        private Predicate<uint> mIsOddParity;
        #endregion




        /// <summary>
        /// Defaults: parity bit 0, parity line at address 0, preset 0, and every row treated as odd
        /// parity.
        /// </summary>
        public MemoryParityCalc(ParityCalc CalcSetting)
        {
            // initialize standard values
            this.mCalcSetting = CalcSetting;
            this.mColumnParityAddress = 0;
            this.mRowParityPosition = 0;
            this.mColumnParityPreset = 0;
            // row parity predicate returns allways true
            this.mIsOddParity = (uint Add) => true;
        }

        /// <summary>
        /// Sets a predicate to check if a row of the memory has odd or even bit count.
        /// </summary>
        /// <param name="IsOddParity">Predicate with address of the row to check</param>
        public void SetRowParityPredicate(Predicate<uint> IsOddParity)
        {
            this.mIsOddParity = IsOddParity;
        }


        /// <summary>
        /// Calculates the parity for a given rom matrix
        /// </summary>
        /// <param name="Mem">matrix to calculate the parity for</param>
        public void CalcParity(ref Memory Mem)
        {
            // The row parity bit must lie inside a line unless only column parity is used.
            if (this.mCalcSetting != ParityCalc.ColumnParity)
            {
                if (this.mRowParityPosition >= Mem.LineBitSize)
                {
                    throw new LoggedException("Rowparity position is out of range");
                }
            }


            // contains the running parity
            uint ColumnParity = this.mColumnParityPreset;

            // i is used as the address, so lines must be addressed 0 to Count-1 or GetMemoryLine
            // throws.
            for (uint i = 0; i < Mem.MemoryContent.Count; i++)
            {
                // other wise, recursive calculation happens
                if (i != this.mColumnParityAddress || this.mCalcSetting == ParityCalc.RowParity)
                {
                    // get current line
                    uint CurrentLine = Mem.GetMemoryLine(i);


                    // The row bit is set before the XOR so that the column parity also covers the
                    // row parity bits.
                    if (this.mCalcSetting != ParityCalc.ColumnParity)
                    {
                        // calculate parity part
                        this.CalcParityAndSetOfRow(ref CurrentLine, Mem.LineBitSize, this.mIsOddParity(i));
                    }


                    // update column parity
                    ColumnParity = ColumnParity ^ CurrentLine;
                    // set the new current line with included parity bits
                    Mem.SetMemoryLine(i, CurrentLine);
                }
            }
            // update column parity row; with row parity alone that line is an ordinary row
            if (this.mCalcSetting != ParityCalc.RowParity)
            {
                Mem.SetMemoryLine(this.mColumnParityAddress, ColumnParity);
            }
        }

        /// <summary>
        /// Calcs the parity and compares it to check consistence.
        /// </summary>
        /// <param name="Mem">memory to calculate the parity for</param>
        /// <returns>True if memory has been checked with no error.</returns>
        public bool CheckParity(Memory Mem)
        {
            if (this.mCalcSetting != ParityCalc.ColumnParity)
            {
                if (this.mRowParityPosition >= Mem.LineBitSize)
                {
                    throw new LoggedException("Rowparity position is out of range");
                }
            }
            // Starting from the same preset and XOR-ing in the stored parity line cancels
            // everything. A consistent memory therefore ends at 0 for any preset.
            uint ColumnParity = this.mColumnParityPreset;
            for (uint i = 0; i < Mem.MemoryContent.Count; i++)
            {
                uint CurrentLine = Mem.GetMemoryLine(i);
                // calculate parity part
                if (this.mCalcSetting != ParityCalc.ColumnParity)
                {

                    // The recomputed bit XOR the stored bit at RowParityPosition must be 0 for the
                    // row to pass.
                    if ((uint)(CalcParityOfRow(CurrentLine, Mem.LineBitSize, this.mIsOddParity(i)) ^
                        ((CurrentLine & (1 << (int)this.mRowParityPosition)) >> (int)this.mRowParityPosition)) != 0)
                    {
                        return false;
                    }
                }

                // update column parity
                ColumnParity = ColumnParity ^ CurrentLine;


            }
            if (this.mCalcSetting != ParityCalc.RowParity)
            {
                if (ColumnParity != 0)
                {
                    return false;
                }
            }
            return true;
        }




        /// <summary>
        /// calculates parity of a given row.
        /// odd parity is calculated.
        /// </summary>
        /// <param name="line">row</param>
        /// <param name="LineBitSize">size of a memory row</param>
        /// <returns>has to be sure of 1</returns>
        private uint CalcParityOfRow(uint line, uint LineBitSize, bool RowParityIsOdd)
        {
            // single set bit, shifted onto each bit of the line in turn
            uint extractor = 1;
            // calulate parity 
            uint ReturnParity = 0;
            // Starting at 1 makes the result the bit that gives the row an odd count of ones,
            // parity bit included.
            if (RowParityIsOdd)
            {
                ReturnParity = 1;
            }
            for (int i = 0; i < LineBitSize; i++)
            {
                // Loop index i reads bit LineBitSize-1-i, MSB first. This skips the parity bit
                // itself, e.g. bit 0 is skipped at i = 15 for 16 bits and position 0.
                if (i != LineBitSize - 1 - this.mRowParityPosition)
                {
                    // The minus binds tighter than <<, so the shift count is LineBitSize - i - 1.
                    ReturnParity = ReturnParity ^ ((line & (extractor << (int)LineBitSize - i - 1)) >> (int)LineBitSize - i - 1);
                }
            }
            return ReturnParity;
        }



        /// <summary>
        /// calculates the current parity of a row in the column paritybit and sets it
        /// </summary>
        /// <param name="line">current row</param>
        /// <param name="LineBitSize">size of a row (in bit)</param>
        private void CalcParityAndSetOfRow(ref uint line, uint LineBitSize, bool RowParityIsOdd)
        {
            uint RowParity = this.CalcParityOfRow(line, LineBitSize, RowParityIsOdd);
            uint extractor = 1;
            // set the parity bit
            if (RowParity != 0)
            {
                // Only the parity bit is changed; all other bits of the line keep their values.
                line = line | (extractor << (int)this.mRowParityPosition);
            }
            else // reset the parity bit
            {
                line = line & ~(extractor << (int)this.mRowParityPosition);
            }
        }

    }
}
