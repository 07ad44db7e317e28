/*
 * Corrects three sensor readings for crosstalk by applying the inverse of a 3x3 coupling matrix
 * taken from configClass. The constructor copies the matrix, forms its adjugate and its
 * determinant, and then the inverse as adjugate times 1/determinant; that order is required
 * because the last step divides by the determinant. calculateCurrents multiplies the
 * offset-corrected voltage differences by the inverse and keeps the three results in fields. The
 * getCurrentSensor methods read those fields, so they give meaningful values only after
 * calculateCurrents has run.
 */
namespace SensorModule
{
    public class CrossTalkCalculation
    {
        private double s11; //cross talk matrix
        private double s12;//cross talk matrix
        private double s13;//cross talk matrix
        private double s21;//cross talk matrix
        private double s22;//cross talk matrix
        private double s23;//cross talk matrix
        private double s31;//cross talk matrix
        private double s32;//cross talk matrix
        private double s33;//cross talk matrix
        /// <summary>
        /// Adjugate of the coupling matrix: each gj entry is the cofactor at the transposed
        /// position.
        /// </summary>
        private double gj11;
        private double gj12;
        private double gj13;
        private double gj21;
        private double gj22;
        private double gj23;
        private double gj31;
        private double gj32;
        private double gj33;
        /// <summary>
        /// Inverse of the coupling matrix, set only in the constructor; later changes to
        /// configClass.s11..s33 take effect only in a new instance.
        /// </summary>
        private double gjm11;
        private double gjm12;
        private double gjm13;
        private double gjm21;
        private double gjm22;
        private double gjm23;
        private double gjm31;
        private double gjm32;
        private double gjm33;
        private double detCrossTalk;
        double i1;
        double i2;
        double i3;

       

        public CrossTalkCalculation ()
	    {
            initMatrix();
            calculateGaussJordanMatrix();
            calculateDetCrossTalk();
            calculateMultiplicationWithDet();
	    }

        public float getCurrentSensor1()
        {
            // Fully differential output is halved here, matching the halving in contReadFrame's
            // uncorrected path.
            if (configClass.outputModeEEPS1 == (uint)configClass.outputModeEEPEnum.fullyDifferential)
                return (float) i1/2;
            return (float)i1;
        }

        public float getCurrentSensor2()
        {
            if (configClass.outputModeEEPS2 == (uint)configClass.outputModeEEPEnum.fullyDifferential)
                return (float)i2 / 2;
            return (float)i2;
        }

        public float getCurrentSensor3()
        {
            if (configClass.outputModeEEPS3 == (uint)configClass.outputModeEEPEnum.fullyDifferential)
                return (float)i3 / 2;
            return (float)i3;
        }
           
        //calculates the sensor currents depeding on the sensor reading values in volts without offset flux
        public void calculateCurrents(double vs1, double vs2, double vs3, double vr1, double vr2, double vr3)
        {
            // Volts become thousandths of a volt so the differences share units with
            // configClass.vOffset1..3, which are read on every call.
            vr1 = vr1 * 1000;
            vr2 = vr2 * 1000;
            vr3 = vr3 * 1000;
            vs1 = vs1 * 1000;
            vs2 = vs2 * 1000;
            vs3 = vs3 * 1000;

            // Each current is one row of the inverse times the vector (vs - vr - offset); with an
            // identity matrix, vs1 = 1.70, vr1 = 1.65 and no offset, i1 = 50.
            i1 = gjm11 * (vs1 - vr1 - configClass.vOffset1) + gjm12 * (vs2 - vr2 - configClass.vOffset2) + gjm13*(vs3 - vr3 - configClass.vOffset3);
            i2 = gjm21 * (vs1 - vr1 - configClass.vOffset1) + gjm22 * (vs2 - vr2 - configClass.vOffset2) + gjm23 * (vs3 - vr3 - configClass.vOffset3);
            i3 = gjm31 * (vs1 - vr1 - configClass.vOffset1) + gjm32 * (vs2 - vr2 - configClass.vOffset2) + gjm33 * (vs3 - vr3 - configClass.vOffset3);
        }


        private void calculateGaussJordanMatrix()
        {
            gj11 = s22 * s33 - s32 * s23;
            gj12 = s13 * s32 - s33 * s12;
            gj13 = s12 * s23 - s22 * s13;
            gj21 = s23 * s31 - s33 * s21;
            gj22 = s11 * s33 - s31 * s13;
            gj23 = s13 * s21 - s23 * s11;
            gj31 = s21 * s32 - s31 * s22;
            gj32 = s12 * s31 - s32 * s11;
            gj33 = s11 * s22 - s21 * s12;
        }

        private void calculateMultiplicationWithDet()
        {
            // A singular matrix gives a determinant of 0 and temp becomes infinity, so every
            // coefficient turns infinite or NaN.
            double temp = 1 / detCrossTalk;
            gjm11 = gj11 * temp;
            gjm12 = gj12 * temp;
            gjm13 = gj13 * temp;
            gjm21 = gj21 * temp;
            gjm22 = gj22 * temp;
            gjm23 = gj23 * temp;
            gjm31 = gj31 * temp;
            gjm32 = gj32 * temp;
            gjm33 = gj33 * temp;
        }

        private void calculateDetCrossTalk()
        {
            detCrossTalk = s11 * s22 * s33 + s12 * s23 * s31 + s21 * s32 * s13 - s13 * s22 * s31 - s12 * s21 * s33 - s23 * s32 * s11;
        }

        private void initMatrix()
        {
            s11 = configClass.s11;
            s12 = configClass.s12;
            s13 = configClass.s13;
            s21 = configClass.s21;
            s22 = configClass.s22;
            s23 = configClass.s23;
            s31 = configClass.s31;
            s32 = configClass.s32;
            s33 = configClass.s33;
        }
    }
}
