namespace DemoLibrary1 
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	/// <summary>
	/// Demo control. The button writes a fixed greeting into TextBox1, and a calendar pick writes
	/// the chosen date there.
	/// </summary>
	public class WebUserControl1 : System.Web.UI.UserControl
	{
		protected System.Web.UI.WebControls.TextBox TextBox1;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.Calendar Calendar1;

		private void Page_Load(object sender, System.EventArgs e)
		{
		}

		protected override void OnInit(EventArgs e)
		{	
			//
			// CODEGEN : Cet appel de méthode est requis par le Concepteur Web Form ASP.NET.
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		///		Méthode requise pour la prise en charge du concepteur - ne modifiez pas
		///		le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{    
			this.Button1.Click += new System.EventHandler(this.Button1_Click);
			this.Calendar1.SelectionChanged += new System.EventHandler(this.Calendar1_SelectionChanged);
			this.Load += new System.EventHandler(this.Page_Load);
		}

		private void Button1_Click(object sender, System.EventArgs e)
		{
			TextBox1.Text = "Bonjour à tous";
		}

		private void Calendar1_SelectionChanged(object sender, System.EventArgs e)
		{
			// ToShortDateString follows the current thread culture, so the text format depends on
			// the request's culture.
			TextBox1.Text = Calendar1.SelectedDate.ToShortDateString();
		}
	}
}
