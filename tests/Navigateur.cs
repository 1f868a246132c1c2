using System.Collections.Specialized;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;

/// <summary>
/// Remplit et poste le formulaire d'une page ASP.NET servie sur localhost, comme un navigateur.
/// </summary>
class Navigateur
{
	public string Page;
	string url;

	public Navigateur(string url)
	{
		this.url = url;
		Page = Client().DownloadString(url);
	}

	static WebClient Client()
	{
		WebClient wc = new WebClient();
		wc.Encoding = Encoding.UTF8;
		return wc;
	}

	/// <summary>
	/// Poste les champs de la page, la cible de l'événement et les champs donnés (nom, valeur).
	/// </summary>
	public void Poster(string cible, params string[] champs)
	{
		NameValueCollection f = new NameValueCollection();
		foreach (Match m in Regex.Matches(Page, "<input type=\"(?:hidden|text)\"[^>]*>"))
			f[Attribut(m.Value, "name")] = HttpUtility.HtmlDecode(Attribut(m.Value, "value"));
		foreach (Match m in Regex.Matches(Page, "<select name=\"([^\"]*)\".*?</select>", RegexOptions.Singleline))
		{
			Match option = Regex.Match(m.Value, "<option selected=\"selected\" value=\"([^\"]*)\"");
			if (!option.Success)
				option = Regex.Match(m.Value, "<option[^>]* value=\"([^\"]*)\"");
			f[m.Groups[1].Value] = option.Groups[1].Value;
		}
		f["__EVENTTARGET"] = cible;
		for (int i = 0; i < champs.Length; i += 2)
			f[champs[i]] = champs[i + 1];
		Page = Encoding.UTF8.GetString(Client().UploadValues(url, f));
	}

	static string Attribut(string balise, string nom)
	{
		return Regex.Match(balise, " " + nom + "=\"([^\"]*)\"").Groups[1].Value;
	}

}
