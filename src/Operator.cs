using System;

namespace NetzwerkVerfügbarkeit
{
	/// <summary>
	/// An Operator can be used to construct a formula to describe a network
    /// ATTENTION: Majorly Deprecated already
	/// </summary>
    [Serializable]
    class Operator // Oberklasse für alle Operatoren
    {
        /// <summary>
        /// The single character is all an operator carries; ToString renders it, so Minus prints
        /// "-" and Plus "+".
        /// </summary>
        private char m_type;

        public Operator(char typ) {
            m_type = typ;
        }

        public override string ToString() {
            return m_type.ToString();
        }
    }

    [Serializable]
    class Minus : Operator {
        public Minus()
            : base('-') {
        }
    }

    [Serializable]
    class Plus : Operator {
        public Plus()
            : base('+') {
        }
    }
}
