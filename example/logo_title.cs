// The opening scenes. obnenia_logo: the logo (obnenia_logo) with the language loader (language).
// title: title_system (its click sound, tempani = the tap label's Animator), the tap label "title" that
// title_summon_system hides while the language box is open, the language box "language_box" (langyage_box; open
// at load, closed by set_disable at Start; reopened as its button would: SetActive(true)), and login.
using UnityEngine;

public static partial class Scenes
{
	static partial void Logo()
	{
		GameObject logo = new GameObject("obnenia_logo");
		logo.AddComponent<obnenia_logo>();
		logo.AddComponent<language>();
	}

	static partial void Title()
	{
		GameObject ui = UiRoot();
		GameObject title = Label(ui, "title").gameObject;
		GameObject system = new GameObject("title_system");
		system.AddComponent<AudioSource>();
		system.AddComponent<title_system>().tempani = title.AddComponent<Animator>();
		new GameObject("title_summon").AddComponent<title_summon_system>().title = title;

		GameObject box = Child(ui, "language_box");
		langyage_box chooser = box.AddComponent<langyage_box>();
		chooser.templabel = Label(box, "language");
		chooser.tempcommantlabel = Label(box, "comment");
		box.AddComponent<set_disable>();

		new GameObject("login").AddComponent<login>();
	}
}
