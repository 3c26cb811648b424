/*
 * Builds the element table for the command manager, made of six fixed stores followed by one
 * VisuSlot for each non-null visualisation that SecondaryReference reports. Start runs Initialize,
 * which fills Elements, hands it to TableBuilder and stores TableBuilder in
 * EventFlags.ParentContext. That is the object VisuManager.GetInternCommandManagerBase returns.
 */
using System;
using PELTELOR.ElreVia.ConvertedIECCode;
using visuinterfaces = PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces;
using Cmperrors2interfaces = PELTELOR.ElreVia.IntegratedVisu.__Generated.cmperrors2interfaces;
using Visuelembase = PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
public class VisuRegistry
{
public CommandManager TableBuilder;
public StringEqualsElement ResourceStore;
public NullElement StyleStore;
public TaggedGroup TextStore;
public RoutedGroup EventQueue;
public DriveIndexGroup TimerStore;
public DriveAltIndexGroup CommandStore;
public VisuSlot[] Slots;
public IResultProvider[] Elements;
public Int16 Count;
public Int16 Index;
public Int16 VisibleCount;
public visuinterfaces.IVisuLongValue Current;
public Int16 Cursor;
public VisuRegistry(IGlobalContext GlobalContext)
{
	__GlobalContext __GLOBALS = (__GlobalContext)GlobalContext;
	this.TableBuilder = new CommandManager(GlobalContext);
	this.ResourceStore = new StringEqualsElement(GlobalContext);
	this.StyleStore = new NullElement(GlobalContext);
	this.TextStore = new TaggedGroup(GlobalContext);
	this.EventQueue = new RoutedGroup(GlobalContext);
	this.TimerStore = new DriveIndexGroup(GlobalContext);
	this.CommandStore = new DriveAltIndexGroup(GlobalContext);
	// Twenty slots, each given its own VisuSlot up front, so Initialize only has to set their
	// visualisation.
	this.Slots=  __Predefined.__ArrayCopy.__CREATE_20(new int [] {20}, GlobalContext);
	int i = 0; //CONVERTER: initialize For_Loop
	for(; i < 20; i++)
	{
		this.Slots[i] = new VisuSlot(GlobalContext);
	};
	// Elements starts with 34 empty entries; Initialize decides what goes where.
	this.Elements=  __Predefined.__ArrayCopy.__CREATE_21(new int [] {34}, GlobalContext);
	this.Count = 0;
	this.Index = 0;
	this.VisibleCount = 0;
	this.Current = null;
	this.Cursor = 0;

}

public void Cleanup(IGlobalContext GlobalContext)
{
	__GlobalContext __GLOBALS = (__GlobalContext)GlobalContext;
}



public virtual void Start(IGlobalContext GlobalContext)
{
	this.Initialize(GlobalContext);
}



public virtual void Initialize(IGlobalContext GlobalContext)
{
	__GlobalContext __GLOBALS = (__GlobalContext)GlobalContext;


	// Initialize InternsCmdman
	this.Cursor = -1;
	// Cursor starts at -1 and is pre-incremented, so the six stores take indices 0 to 5.
	this.Elements[++this.Cursor] = this.ResourceStore;
	this.Elements[++this.Cursor] = this.StyleStore;
	this.Elements[++this.Cursor] = this.TextStore;
	this.Elements[++this.Cursor] = this.EventQueue;
	this.Elements[++this.Cursor] = this.TimerStore;
	this.Elements[++this.Cursor] = this.CommandStore;
	// Positions 6 to 13 are skipped, so slot entries always start at index 14 (the command
	// tags CommandA to CommandL); the 34 elements leave room for all 20 slots.
	this.Cursor = 13;


	// Register visible visulizations to VisuManager.
	this.Count = (Int16)__GLOBALS.Visuinterfaces.ElementReferences.SecondaryReference.GetSelectedIndex(GlobalContext);
	this.VisibleCount = 0;

	this.Index = 0;
	// Null items are skipped without using a slot, so the filled slots stay packed. Example: Count
	// 5 with item 2 null fills slots 0 to 3 and Elements 14 to 17, leaving VisibleCount at 4 and
	// Cursor at 17.
	for (; !(this.Index > (this.Count - 1)); this.Index++)
	{
		this.Current = __GLOBALS.Visuinterfaces.ElementReferences.SecondaryReference.GetItem(this.Index, GlobalContext);

		if (this.Current != __GLOBALS.Visuelembase.Constants2.NullObject)
		{
			this.Slots[this.VisibleCount].SetVisualisation(this.Current, GlobalContext);

			this.Cursor++;
			// More than 20 visible visualisations would run past the slots and the 34-element
			// array.
			this.Elements[this.Cursor] = this.Slots[this.VisibleCount];
			this.VisibleCount++;
		}; // end_if
	}; // end_for

	// register all clients to all visus.
	this.TableBuilder.SetElements(this.Elements, (Int16)(__GLOBALS.Visuelembase.VisuConstants2.CommandM + 1), GlobalContext);
	// SetElements is given CommandM + 1 as the count rather than Cursor + 1, and storing
	// TableBuilder here makes it reachable through VisuManager.GetInternCommandManagerBase.
	__GLOBALS.Visuelembase.EventFlags.ParentContext = this.TableBuilder;
}



}
}
