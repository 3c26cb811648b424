using System;
using System.Collections.Generic;
using System.Diagnostics;

using PELTELOR.ElreVia;
using PELTELOR.ElreVia.CFCObject;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Controls.Controls;

using System.Drawing;

using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.CFCEditor
{
	/// <summary>
	/// Collects unconnected pins whose cells share an absolute pixel location with another pin, so
	/// they can be shown as connected.
	/// </summary>
	internal class OverlappingPinVisitor : AbstractAutoConnectVisitor
	{
		/// <summary>
		/// Maps each shared location to every pin found there; a location is only added once a
		/// second pin lands on it.
		/// </summary>
		private readonly LDictionary<Point, LHashSet<ICFCPin>> _locations = new LDictionary<Point,LHashSet<ICFCPin>>();

		public OverlappingPinVisitor(GfxEdAdapter adapter)
		{
			if (adapter == null)
			{
				throw new ArgumentNullException("adapter");
			}
			this._adapter = adapter;
		}

		public ICFCPin[] OverlappingPins
		{
			get { return _overlappingPins; }
		}

		protected override void DoActionFinal(ICFCImplementationObject impl)
		{
			CheckPins();
		}

		protected override void DoAction(ICFCConnection item)
		{
			base.DoAction(item);
			// A source pin that takes part in a connection is recorded so that CheckPins leaves it
			// out of the result.
			if (item.SourcePin != null)
			{
				//we found a connection with at least one valid pin. 
				//hence, this Pin is not overlapping.
				_connectedInputPins[item.SourcePin] = null;
			}
		}

		private void CheckPins()
		{
			//get all (unconnected) pins, which overlap another one.
			LList<ICFCPin> l_overlappingPins = new LList<ICFCPin>();
			LDictionary<Point, ICFCPin> l_pinsWithLocations = new LDictionary<Point, ICFCPin>();

			// The first pin seen at a location is kept in l_pinsWithLocations; it joins the
			// overlap set only when a second pin arrives.
			foreach (ICFCPin p in _allPins)
			{
				GfxCell l_cellForPin = _adapter.GetCellForItem(p.Id);
				if (l_cellForPin != null)
				{
					if (!l_pinsWithLocations.ContainsKey(l_cellForPin.AbsoluteLocation))
					{
						//The current Pin is the first one with its location
						l_pinsWithLocations[l_cellForPin.AbsoluteLocation] = p;
					}
					else
					{
						//The current Pin is not the first one with its location.
						//That means other pins with its location(s) overlap.
						LHashSet<ICFCPin> l_overlappingPinsForCurLocation;
						if (_locations.TryGetValue(l_cellForPin.AbsoluteLocation, out l_overlappingPinsForCurLocation))
						{
							//_locations already contains overlapping pins with this location,
							//so the current Pin was not added in a former iteration.
							if (!l_overlappingPinsForCurLocation.Contains(p))
							{
								l_overlappingPinsForCurLocation.Add(p);
							}
						}
						else
						{
							l_overlappingPinsForCurLocation = new LHashSet<ICFCPin>();

							//add the current Pin AND the Pin with the same location
							l_overlappingPinsForCurLocation.Add(p);
							// Without this line the first pin at the location would never be
							// reported, because it was skipped on its own iteration.
							l_overlappingPinsForCurLocation.Add(l_pinsWithLocations[l_cellForPin.AbsoluteLocation]);

							_locations[l_cellForPin.AbsoluteLocation] = l_overlappingPinsForCurLocation;
						}
					}
				}
			}
			// Pins that have no cell any more, or that are recorded as connected, are dropped here
			// even though they overlap.
			foreach (KeyValuePair<Point, LHashSet<ICFCPin>> kvp in _locations)
			{
				foreach (ICFCPin p in kvp.Value)
				{
					if (p != null)
					{
						GfxCell cell = _adapter.GetCellForItem(p.Id);
						//only pins, which are not connected can be pretended to be connected
						if (cell != null && !_connectedInputPins.ContainsKey(p))
						{
							l_overlappingPins.Add(p);
						}
					}
				}
			}
			// Stays null until a visit has finished.
			_overlappingPins = l_overlappingPins.ToArray();
		}
		private ICFCPin[] _overlappingPins;
	}

	/// <summary>
	/// Finds pins that are shown as connected but either now have a real connection or no longer
	/// sit on a matching partner pin.
	/// </summary>
	internal class ResetOverlappingPinVisitor : AbstractAutoConnectVisitor
	{
		 public ResetOverlappingPinVisitor(GfxEdAdapter adapter)
		{
			if (adapter == null)
			{
				throw new ArgumentNullException("adapter");
			}
			this._adapter = adapter;
		}

		public ICFCPin[] ResetPins
		{
			get { return _resetPins; }
		}

		protected override void DoActionFinal(ICFCImplementationObject impl)
		{
			CheckPins();
		}

		private void CheckPins()
		{
			bool l_overlaps = false;
			//get all (pretended) connected pins, which really aren't connected anymore 
			//and don't overlap.
			LList<ICFCPin> l_resetPins = new LList<ICFCPin>();
			foreach (ICFCPin p in _allPins)
			{
				l_overlaps = false;
				CFCPinCell c_cell = _adapter.GetCellForItem(p.Id) as CFCPinCell;
				if (c_cell != null)
				{
					if (c_cell == null || c_cell.PretendsToBeConnected)
					{
						// An input pin with a real connection no longer needs the pretended state,
						// so it is reset straight away.
						if (p.Direction != PinDirection.Output && _connectedInputPins.ContainsKey(p))
						{
							l_resetPins.Add(p);
						}
						else
						{
							Point l_curGridLocation = _adapter.PixelToGrid(c_cell.AbsoluteLocation);
							// Looks for any partner still on the same grid cell; finding one keeps
							// the pretended state.
							for (int i = 0; i < _allPins.Count; i++)
							{
								if (_allPins[i].Id != p.Id)
								{
									//only check output pins, if they're not connected 
									//and input pins
									if (_allPins[i].Direction == PinDirection.Output || !_connectedInputPins.ContainsKey(_allPins[i]))
									{
										//don't check two output pins,
										//only input pins and output pins
										if (!(p.Direction == PinDirection.Output && _allPins[i].Direction == PinDirection.Output))
										{
											// Together with the check above, this only lets pairs
											// of one output and one input pin through.
											if (!(p.Direction != PinDirection.Output && _allPins[i].Direction != PinDirection.Output))
											{
												GfxCell cell = _adapter.GetCellForItem(_allPins[i].Id);
												if (cell != null)
												{
													Point l_pinGridLocation = _adapter.PixelToGrid(cell.AbsoluteLocation);

													//the other pin has got the same location:
													//gridY and gridX must be equal.
													if (l_curGridLocation.Y == l_pinGridLocation.Y &&
														Math.Abs(l_curGridLocation.X - l_pinGridLocation.X) < 1)
													{
														l_overlaps = true;
														break;
													}
												}
											}
										}
									}
								}
							}
							// With no partner left on the same grid cell, the pin loses its
							// pretended connection.
							if (!l_overlaps)
							{
								l_resetPins.Add(p);
							}
						}
					}
				}
			}
			_resetPins = l_resetPins.ToArray();
		}
		private ICFCPin[] _resetPins;
	}


	/// <summary>
	/// Visitor class for updating the pretended connection points
	/// </summary>
	internal class AutoConnectVisitor : AbstractAutoConnectVisitor
	{
		public AutoConnectVisitor(GfxEdAdapter adapter)
		{
			if (adapter == null)
			{
				throw new ArgumentNullException("adapter");
			}
			this._adapter = adapter;
		}

		public ICFCConnection[] AutoConnections
		{
			get { return _autoConnections; }
		}

		protected override void DoActionFinal(ICFCImplementationObject impl)
		{
			CreateAutoConnections();
		}

		/// <summary>
		/// For each selected pin, builds at most one temporary connection to an opposite-direction
		/// pin on the same grid cell. Connected input pins are skipped on both sides.
		/// </summary>
		private void CreateAutoConnections()
		{
			LList<ICFCConnection> l_autoConnections = new LList<ICFCConnection>();
			foreach (ICFCPin p in _selectedPins)
			{
				//connect all selected and unconnected output pins to free input pins
				//connect all free input pins to selected and unconnected output pins,
				//that means don't select pins, which don't have an owner
				//pins, that are already connected
				if (p.Direction == PinDirection.Output || !_connectedInputPins.ContainsKey(p))
				{
					GfxCell c_curCell = _adapter.GetCellForItem(p.Id);
					if (c_curCell != null)
					{
						Point l_curGridLocation = _adapter.PixelToGrid(c_curCell.AbsoluteLocation);
						foreach (ICFCPin curPin in _allPins)
						{
							//only consider output pins, if they're not connected 
							//and input pins
							if (curPin.Direction == PinDirection.Output || !_connectedInputPins.ContainsKey(curPin))
							{
								//don't connect two output pins,
								//only input pins and output pins
								if (!(p.Direction == PinDirection.Output && curPin.Direction == PinDirection.Output))
								{
									if (!(p.Direction != PinDirection.Output && curPin.Direction != PinDirection.Output))
									{
										GfxCell particularCell = _adapter.GetCellForItem(curPin.Id);
										if (particularCell != null)
										{
											Point l_particularGridLocation = _adapter.PixelToGrid(particularCell.AbsoluteLocation);

											//the other pin has got the same location:
											//gridY and gridX must be equal.
											if (l_curGridLocation.Y == l_particularGridLocation.Y &&
												Math.Abs(l_curGridLocation.X - l_particularGridLocation.X) < 1)
											{
												// These connections are only for display and are
												// never added to the diagram by this method.
												ICFCConnection l_newConnection = (ICFCConnection)ComponentManager.Singleton.CreateInstance(Common.GUID_CFCCONNECTION);
												Debug.Assert(l_newConnection != null);

												//connect the pins - this is just temporary and only for visualization:
												//If the current pin is selected and to be connected with another one the pins 
												//that are to be hidden (outgoing ones) are hidden
												//(and the pins that should remain visible ones are displayed).

												//If the other pin is an empty output pin, it simply will be hidden.
												//In this case the following two ifs apply for the current(!) pin 
												//(although they're written the way, that particularCell may be affected, 
												//if the following if conditions were changed)

												if (c_curCell is CFCPinCell && ((CFCPinCell)c_curCell).PretendsToBeConnected)
													((CFCPinCell)c_curCell).PretendsToBeConnected = false;

												// The pretended flag is cleared on both cells
												// because a real (temporary) connection now draws
												// them.
												if (particularCell is CFCPinCell && ((CFCPinCell)particularCell).PretendsToBeConnected)
													((CFCPinCell)particularCell).PretendsToBeConnected = false;

												//output pins will be the source, input pins the destination of the connection
												if (p.Direction == PinDirection.Output)
												{
													l_newConnection.SourcePin = p;
													l_newConnection.DestinationPin = curPin;
												}
												else
												{
													l_newConnection.SourcePin = curPin;
													l_newConnection.DestinationPin = p;
												}
												l_autoConnections.Add(l_newConnection);
												// Only the first matching partner is linked, so a
												// selected pin gets at most one auto connection.
												break;
											}
										}
									}
								}
							}
						}
					}
				}
			}
			_autoConnections = l_autoConnections.ToArray();
		}
		private ICFCConnection[] _autoConnections;
	}
}
