// The castle's units, party, spells, smithy, information and stage choice, under "UI Root", each window closed
// until a menu opens it (the smithy at Start, by its set_disable): unit_window (character_list, unit_has, three
// support_status bars, info, character_name, character_form, unit_party), unit_add (summon_add, nine add_popup,
// five add_button slots; set_arrow, which hides the slot arrows at load, is on party_arrow beside it), magic_window
// (spell_icon_system, spell_has, three magic_system bars), smithy_window (equip_item, eight smithy_system buttons
// with item_level, the blacksmith with set_blacksmith_motion), hero_window (office_script, jero_infomation),
// stage_window (info_table, ten stage_select_button, start_stage, the stage_select popup) and world_map (six
// call_map_detail, the stage board with stage_select_window and its stage_temp seed). The units' NPC bubble is
// npcs/npc0/npc_talk0 (npc_commant_system 0), the spells' npc4's.
using UnityEngine;

public static partial class Scenes
{
	/// <summary>
	/// Builds the castle's unit, party, spell, smithy, hero and stage windows under castle_ui and
	/// hands each component the objects it works with, using the Child and Label helpers to get
	/// them by name.
	/// </summary>
	static partial void CastleUnits()
	{
		GameObject ui = castle_ui;

		// Units.
		GameObject units = Child(ui, "unit_window");
		// The units NPC's talk bubble is found by path under castle_npcs, and the same object is
		// given to all three support bars and to info.
		GameObject npc_unit = castle_npcs.transform.Find("npc0/npc_talk0").gameObject;
		Child(units, "character_list").AddComponent<character_list>();
		GameObject status = Child(units, "unit_status");
		unit_has has = status.AddComponent<unit_has>();
		has.buy_call = Child(units, "buy_call");
		has.temp_UILabel_info = Label(has.buy_call, "info");
		has.temp_UILabel_cost = Label(has.buy_call, "cost");
		has.comingsoon = Child(units, "comingsoon");
		// Four labels, status0 to status3, sit on unit_status itself, while the info and cost
		// labels sit under buy_call.
		has.status_label = new UILabel[4];
		for (int i = 0; i < 4; i++) has.status_label[i] = Label(status, "status" + i);
		for (int i = 0; i < 3; i++)
		{
			GameObject bar = Child(status, "support_status" + i);
			bar.AddComponent<UIProgressBar>();
			support_status s = bar.AddComponent<support_status>();
			// Bar i gets the i-th value of support_status.Type, so the enum's order decides which
			// stat each bar stands for; support_status0 gets the first member.
			s.type = (support_status.Type)i;
			s.npc_comment = npc_unit;
			s.temp_UILabel_status_name = Label(bar, "name");
			s.temp_UILabel_upgrade_cost = Label(bar, "cost");
		}
		Child(units, "info").AddComponent<info>().npc = npc_unit;
		Label(units, "character_name").gameObject.AddComponent<character_name>();
		GameObject forms = Child(units, "character_form");
		character_form form = forms.AddComponent<character_form>();
		// Nine form slots, form0 to form8, the same count as the nine unit models and nine choice
		// popups of the party window.
		form.character_form_list = new GameObject[9];
		for (int i = 0; i < 9; i++) form.character_form_list[i] = Child(forms, "form" + i);
		// The window is closed only after every reference above is set.
		units.SetActive(false);

		// Party.
		GameObject party = Child(ui, "unit_add");
		summon_add add = party.AddComponent<summon_add>();
		add.summon_unit_list_model = new GameObject[9];
		// EngineHost.Prefab supplies one model per unit index, unit_model0 to unit_model8, stored
		// in that order.
		for (int i = 0; i < 9; i++) add.summon_unit_list_model[i] = EngineHost.Prefab("unit_model" + i);
		add.magic = Child(ui, "magic");
		add.temptext = Label(party, "temptext");
		// party_arrow is created under the UI root beside unit_add, not inside it, so it stays
		// active when the party window is closed further down.
		add.arrow = Child(ui, "party_arrow");
		set_arrow arrows = add.arrow.AddComponent<set_arrow>();
		arrows.npcs = castle_npcs;
		GameObject slots = Child(party, "party_slots");
		arrows.arrows = new GameObject[5];
		for (int i = 0; i < 5; i++)
		{
			GameObject slot = Child(slots, "slot" + i);
			add_button b = slot.AddComponent<add_button>();
			// order_number is the slot position 0 to 4, and models points every slot back at the
			// party window.
			b.order_number = i;
			b.models = party;
			// arrows[i] is the arrow inside slot i, so set_arrow's array follows the slot order.
			arrows.arrows[i] = Child(slot, "arrow");
		}
		// All nine popups get this one array, so changing one of its two sprites changes it for
		// every popup.
		Sprite[] arrow_img = { new Sprite(), new Sprite() };
		for (int i = 0; i < 9; i++)
		{
			GameObject choice = Child(party, "choice" + i);
			add_popup p = choice.AddComponent<add_popup>();
			// Choice i carries index i, in the same range 0 to 8 as the nine unit models.
			p.unit_number = i;
			p.popup_add = slots;
			p.arrow = Child(choice, "arrow");
			p.arrow.AddComponent<SpriteRenderer>();
			p.arrow_img = arrow_img;
		}
		party.SetActive(false);
		// unit_party is created outside unit_add, so it stays active after the party window closes
		// and holds that window in unitadd.
		Child(ui, "unit_party").AddComponent<unit_party>().unitadd = party;

		// Spells.
		GameObject magic = Child(ui, "magic_window");
		// npc4's bubble serves the spell window's comments, as npc0's serves the units.
		GameObject npc_magic = castle_npcs.transform.Find("npc4/npc_talk4").gameObject;
		GameObject icon = Child(magic, "spell_icon");
		icon.AddComponent<UISprite>();
		spell_icon_system icons = icon.AddComponent<spell_icon_system>();
		icons.temp_name_UILabel = Label(magic, "spell_name");
		icons.temp_info_UILabel = Label(magic, "spell_info");
		spell_has spell = Child(magic, "spell_status").AddComponent<spell_has>();
		spell.npc_commnet = npc_magic;
		spell.buy_call = Child(magic, "spell_buy_call");
		spell.temp_UILabel_info = Label(spell.buy_call, "info");
		spell.temp_UILabel_cost = Label(spell.buy_call, "cost");
		for (int i = 0; i < 3; i++)
		{
			GameObject bar = Child(spell.gameObject, "magic_system" + i);
			bar.AddComponent<UIProgressBar>();
			magic_system m = bar.AddComponent<magic_system>();
			// As with the support bars, the enum's order decides which magic_system.Type each bar
			// i gets.
			m.type = (magic_system.Type)i;
			m.npc_comment = npc_magic;
			m.temp_UILabel_status_name = Label(bar, "name");
			m.temp_UILabel_status_icon = Child(bar, "icon").AddComponent<UISprite>();
			m.temp_UILabel_upgrade_cost = Label(bar, "cost");
		}
		magic.SetActive(false);

		// Smithy.
		GameObject smithy = Child(ui, "smithy_window");
		equip_item equip = smithy.AddComponent<equip_item>();
		equip.chance_label = Label(smithy, "chance");
		equip.cost_label = Label(smithy, "cost");
		// The protection toggle that equip_up reads before it spends a protection ticket on a
		// failed upgrade.
		equip.protect_check = Child(smithy, "protect_check").AddComponent<UIToggle>();
		GameObject smith = Child(smithy, "blacksmith");
		equip.blacksmith = smith.AddComponent<Animator>();
		// The blacksmith's motion script gets the smithy root, the object that carries equip_item.
		smith.AddComponent<set_blacksmith_motion>().mainsystem = smithy;
		GameObject forge = Child(smithy, "forge");
		equip.forge_items = new GameObject[8];
		for (int i = 0; i < 8; i++)
		{
			equip.forge_items[i] = Child(forge, "item" + i);
			GameObject button = Child(smithy, "equip" + i);
			button.AddComponent<Animation>();
			smithy_system sm = button.AddComponent<smithy_system>();
			// Button i, forge item i and level label i all share index i, from 0 to 7.
			sm._number = i;
			// temp_upbt and forge both point at the smithy root, where equip_item lives.
			sm.temp_upbt = smithy;
			sm.forge = smithy;
			Label(button, "level").gameObject.AddComponent<item_level>().number = i;
		}
		smithy.AddComponent<set_disable>();

		// Hero information.
		GameObject hero = Child(ui, "hero_window");
		office_script office = hero.AddComponent<office_script>();
		// office_script gets the GameObjects of its four stat labels, not the UILabel components.
		office.status_str = Label(hero, "str").gameObject;
		office.status_int = Label(hero, "int").gameObject;
		office.status_agi = Label(hero, "agi").gameObject;
		office.status_vit = Label(hero, "vit").gameObject;
		jero_infomation jero = hero.AddComponent<jero_infomation>();
		jero.character_name = Label(hero, "name");
		jero.character_attack = Label(hero, "attack");
		jero.character_life = Label(hero, "life");
		jero.character_defance = Label(hero, "defance");
		jero.character_magicpower = Label(hero, "magicpower");
		hero.SetActive(false);

		// Stage choice, page view.
		GameObject stages = Child(ui, "stage_window");
		GameObject table = Child(stages, "info_table");
		stage_infomation sinfo = table.AddComponent<stage_infomation>();
		sinfo.stage_number = Label(table, "stage_number");
		sinfo.reworld = Label(table, "reworld");
		sinfo.unit_list_view = Child(table, "unit_list_view").AddComponent<UISprite>();
		sinfo.maps = Child(stages, "stage_map");
		// One hero_chess prefab is shared by all ten stage buttons.
		GameObject chess = EngineHost.Prefab("hero_chess");
		// Stage buttons count from 1 to 10, so number matches the digit in the names stage1 to
		// stage10.
		for (int i = 1; i <= 10; i++)
		{
			GameObject b = Child(sinfo.maps, "stage" + i);
			b.AddComponent<UISprite>();
			// Each button gets a stage_number label that no field keeps.
			Label(b, "stage_number");
			stage_select_button sb = b.AddComponent<stage_select_button>();
			sb.number = i;
			sb.chess = chess;
		}
		GameObject popup = Child(ui, "stage_select");
		popup.AddComponent<stage_select>();
		Label(Child(popup, "main"), "title");
		// info is looked up by path under the popup's main child, the one that title was put
		// under.
		Label(popup.transform.Find("main").gameObject, "info");
		popup.SetActive(false);
		// start_stage gets the stage_select popup, which is closed just above and lives under the
		// UI root, outside stage_window.
		Child(stages, "start_stage").AddComponent<start_stage>().satge_table = popup;
		stages.SetActive(false);

		// Stage choice, world map.
		GameObject world = Child(ui, "world_map");
		GameObject board = Child(world, "stage_board");
		stage_select_window sw = board.AddComponent<stage_select_window>();
		sw.temp_uisprite = Child(board, "world_image").AddComponent<UISprite>();
		sw.templabel = Label(board, "templabel");
		GameObject scroll = Child(board, "scroll");
		sw.tempscroll = scroll.AddComponent<UIScrollView>();
		sw.temp_grid = Child(scroll, "grid").AddComponent<UIGrid>();
		// The stage seed prefab is set up once here, with its stage_temp, number label and monster
		// sprite, and handed to stage_select_window as stage_seed.
		GameObject seed = EngineHost.Prefab("stage_seed");
		seed.AddComponent<UISprite>();
		stage_temp st = seed.AddComponent<stage_temp>();
		st.stage_number = Label(seed, "number");
		st.stage_monster = Child(seed, "monster").AddComponent<UISprite>();
		sw.stage_seed = seed;
		for (int i = 0; i < 6; i++)
		{
			// Six world buttons, world0 to world5, each with its index as world_count and all
			// sharing the same stage board.
			call_map_detail c = Child(world, "world" + i).AddComponent<call_map_detail>();
			c.world_count = i;
			c.stage_board = board;
		}
		world.SetActive(false);
	}
}
