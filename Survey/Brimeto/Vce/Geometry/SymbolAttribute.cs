using System;

namespace Brimeto.Vce.Geometry {
	/// <summary>
	/// Class attribute that carries a string reference.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple=false)]
	internal class SymbolAttribute : Attribute {
		/// <summary>
		/// Creates the attribute with its reference.
		/// </summary>
		/// <param name = "sReference" > The reference as a string.</param>
		/// <exception cref = "ArgumentNullException" >When sReference is null.</exception>
		public SymbolAttribute(string sReference) {
			// A null reference is rejected here, so Reference is never null.
			if ( sReference == null )  throw new ArgumentNullException();
			Reference = sReference;
		}

		/// <summary>
		/// The <see cref="string"/> accessor and mutator .
		/// </summary>
		public string Reference {
			get {
				return _reference;
			}
			private set {
				_reference = value;
			}
		}

		/// <summary>
		/// Private member variable that holds the reference.
		/// </summary>
		private string _reference;
	}
}
