/*
 * Validates credit card numbers on an ASP.NET page. On the server, EvaluateIsValid first checks
 * that the number's leading digits and length match a card type enabled in the CarteAcceptees
 * flags, then runs a Luhn checksum. For uplevel browsers, OnPreRender registers a script with a
 * Luhn check, and AddAttributesToRender points the validator at that script's entry function. At
 * design time, the converter and the modal editor let the flags be chosen through the ChoixCarte
 * dialog.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace CCValidator {
	/// <summary>
	/// CCControlValidator permet de valider des cartes bancaires
	/// </summary>
	[ToolboxData("<{0}:CCControlValidator runat=\"server\" ErrorMessage=\"Carte non valide\" Text=\"*\"></{0}:CCControlValidator>")]
	public class CCControlValidator : System.Web.UI.WebControls.BaseValidator
	{
		//Propriété de type de carte acceptée
		TypeCarte _carteAcceptees;
		/// <summary>
		/// Together these attributes make the property grid edit this flags value through the
		/// ChoixCarte checkbox dialog.
		/// </summary>
		[TypeConverter(typeof(MyEnumConverter))]
		[Editor(typeof(CCValidatorEditor),typeof(UITypeEditor))]
		public TypeCarte CarteAcceptees
		{
			get { return _carteAcceptees; }
			set { _carteAcceptees = value; }
		}

		/// <summary>
		/// Méthode privée pour écrire le code JavaScript
		/// </summary>
		private string GetClientInclude()
		{
			// Braces are doubled because the text goes through string.Format, which turns {{ and
			// }} into single braces; a lone brace added here would make Format throw.
			return string.Format(@"<script language=""javascript"">

					function CCControlValidatorEvaluateIsValid(val) {{
					var valueToValidate = ValidatorTrim(ValidatorGetValue(val.controltovalidate));
					var tmpyear;
					if (valueToValidate.length == 0) {{
					alert(""Entrer un numéro de carte"");
					document.getElementById(val.controltovalidate).focus();
					return;
					}}
					var retval = luhnCheck(valueToValidate);
					cardname = """";
					if (retval)
					// comment this out if used on an order form
						alert(""Carte de crédit Valide"");

					else {{
					// The cardnumber has the valid luhn checksum, but we want to know which
					// cardtype it belongs to.
						alert(""Carte de crédit non Valide"");
					}}
					return retval;
					}}

					function isNum(argvalue) {{
					argvalue = argvalue.toString();

					if (argvalue.length == 0)
					return false;

					for (var n = 0; n < argvalue.length; n++)
					if (argvalue.substring(n, n+1) < ""0"" || argvalue.substring(n, n+1) > ""9"")
					return false;

					return true;
					}}

					function luhnCheck(CardNumber) {{
						
					if (! isNum(CardNumber)) {{
					return false;
					}}

					var no_digit = CardNumber.length;
					var oddoeven = no_digit & 1;
					var sum = 0;

					for (var count = 0; count < no_digit; count++) {{
					var digit = parseInt(CardNumber.charAt(count));
					if (!((count & 1) ^ oddoeven)) {{
					digit *= 2;
					if (digit > 9)
					digit -= 9;
					}}
					sum += digit;
					}}
					if (sum % 10 == 0)
					return true;
					else
					return false;
					}}

					//  End -->
					</script>
			");	
		}
		protected override bool EvaluateIsValid()
		{
			// Only a null value passes unchecked; an empty string goes on to IsValidCardType,
			// where no prefix matches, so it fails.
			string value = GetControlValidationValue(ControlToValidate);
			// Control can be empty. But validate only if it IS there.
			if (null == value)
				return true;
			// verifier le type de carte
			if ( !IsValidCardType(value) )
				return false;
			return ValidateCardNumber(value);
		}

		/// <summary>
		/// Prefixes are tried in the order AMEX, MasterCard, CB, and the first one that matches and
		/// whose flag is set decides the result by length alone. For example, with only CB
		/// accepted, a 13-digit number starting with 4 passes, while a 15-digit number starting
		/// with 34 fails because the AMEX branch is skipped and nothing else matches. Non-digit
		/// characters are not rejected here.
		/// </summary>
		public bool IsValidCardType(string cardNumber)
		{
			if( System.Text.RegularExpressions.Regex.IsMatch(cardNumber, "^(34|37)") && (_carteAcceptees & TypeCarte.AMEX) != 0)
				return 15 == cardNumber.Length;

			if( System.Text.RegularExpressions.Regex.IsMatch(cardNumber, "^(51|52|53|54|55)") && (_carteAcceptees & TypeCarte.MasterCard) != 0)
				return 16 == cardNumber.Length;

			if( System.Text.RegularExpressions.Regex.IsMatch(cardNumber, "^(4)") && (_carteAcceptees & TypeCarte.CB) != 0)
				return (13 == cardNumber.Length || 16 == cardNumber.Length);
			
			return false;
		}

		/// <summary>
		/// Luhn check: the digits in every second position counting back from the second-to-last
		/// are doubled and their decimal digits summed, and the others are added as they are. The
		/// total must be a multiple of 10. For "18": 1 doubles to 2, 8 is added as is, and 2 + 8 =
		/// 10, so the number is valid. A doubled 7 gives 14, which counts as 1 + 4 = 5.
		/// </summary>
		private static bool ValidateCardNumber(string cardNumber) 
		{ 			
		
		    // A non-digit character makes int.Parse throw, and the catch turns that into an
		    // invalid result.
		    try 
		    { 
		        System.Collections.ArrayList reversedCardNumberDigits = new System.Collections.ArrayList();             
		        int cardNumberLength = cardNumber.Length; 
		         
		        // starting from the end 
		        int i; 
		        // Starting at the second-to-last character keeps the check digit itself from being
		        // doubled.
		        for (i = cardNumberLength - 2; i >= 0; i -= 2) 
		        {             
		            // multiply by 2 
		            reversedCardNumberDigits.Add(int.Parse(cardNumber[i].ToString()) * 2);         
		        } 
		         
		        // summarize all the resulting digits 
		        int check_sum = 0; 
		         
		        int j; 
		        for (j = 0; j <= reversedCardNumberDigits.Count - 1; j++) 
		        {             
		            int x = 0; 
		            // A doubled single digit is at most 18, so this branch sums exactly two
		            // digits.
		            if ((int)reversedCardNumberDigits[j] > 9) 
		            { 
		                // in this case, the digits should be
		                // summarize separately 
		                int t = ((int)reversedCardNumberDigits[j]).ToString().Length; 
		                for (int k = 0; k < t; k++)
		                {                     
		                    x += int.Parse(((int)reversedCardNumberDigits[j]).ToString()[k].ToString());
		                } 
		            } 
			        else 
			        { 
			            x = (int)reversedCardNumberDigits[j]; 
			        }              
			         
			        check_sum += x; 
		        } 
		         
		        // summarize all the odd indexed digits 
		        int normaldigits_sum = 0; 
		         
		        // Starts at the last character, the check digit, and takes every other digit
		        // undoubled.
		        for (i = cardNumberLength - 1; i >= 0; i -= 2) 
		        { 
		            normaldigits_sum +=int.Parse(cardNumber[i].ToString());
		        } 
		         
		        // ok, we got all the separate parts, now we need to check 
		        if (((normaldigits_sum + check_sum) % 10) == 0)
		        { 
		            return true; 
		        } 
		        else 
		        { 
		            return false; 
		        } 
		    } 
			catch {return false;}
         } 
	
		protected override void OnPreRender(EventArgs e)
		{
			base.OnPreRender(e);

			if (RenderUplevel)
			{
				// Keying the block by the type's full name means several validators on one page
				// register the script only once.
				string resourceName = typeof(CCControlValidator).FullName;
				Page.RegisterClientScriptBlock(resourceName, GetClientInclude());
			}
		}

		protected override void AddAttributesToRender(HtmlTextWriter writer)
		{
			base.AddAttributesToRender(writer);
			// This name must match the function defined in GetClientInclude, and both steps are
			// guarded by the same RenderUplevel test.
			if (RenderUplevel)
				writer.AddAttribute("evaluationfunction", "CCControlValidatorEvaluateIsValid");  // register the client side validation function to call
		}

		protected override void Render(HtmlTextWriter writer)
		{
			base.Render(writer);
		}
	}

	/// <summary>
	/// Enumération Typesafe des types de cartes de credit acceptées
	/// </summary>
	[Flags] 
	public enum TypeCarte
	{
		/// <summary>
		/// The values are distinct powers of two, so card types combine with | and are tested with
		/// &amp;; None accepts no card.
		/// </summary>
		None=0,
		CB=1,
		MasterCard=2,
		AMEX=4,
	};

	/// <summary>
	/// Conversion des types pour sélection des cartes dans l'éditeur
	/// </summary>
	public class MyEnumConverter : EnumConverter
	{
		public MyEnumConverter(Type type) : base(type)
		{
		}

		//  Override the Standard Values support on the converter
		public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
		{
			// Returning false hides the list of named values, so combinations are chosen through
			// CCValidatorEditor's dialog.
			return false;
		}
	}

	/// <summary>
	/// Classe qui permet d'afficher un dialogue pour l'édition de la propriété dans le designer
	/// </summary>
	public class CCValidatorEditor : UITypeEditor
	{
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.Modal;
		}

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			IWindowsFormsEditorService svc = (IWindowsFormsEditorService) provider.GetService(typeof(IWindowsFormsEditorService));
			ChoixCarte dlg = new ChoixCarte();
			// Setting EditValue before the dialog is shown ticks the boxes for flags already set;
			// the result replaces the value only on OK.
			dlg.EditValue=(TypeCarte)value;
			TypeCarte fvalue =(TypeCarte)value;
			if ( svc.ShowDialog(dlg) == DialogResult.OK )
				fvalue=dlg.EditValue;
			dlg.Dispose();
			return fvalue;
		}
	}

}
