/*
 * Holds a controller type name, firmware start and end addresses and a flag, all set by the
 * constructor, with the flag false unless passed.
 */
using System.Windows.Forms;
using LorvoDex.Protocols;

internal class FirmwareType
{
	// Fields
	public int FirmwareEndAddress;
	public int FirmwareStartAddress;
	public bool addressDivisor;

	// Properties
	public string ControllerType { get; set; }

	// Constructors
	public FirmwareType( string controller, int start, int end, bool diviser = false )
	{
		ControllerType = controller;
		FirmwareStartAddress = start;
		FirmwareEndAddress = end;
		addressDivisor = diviser;
	}
}
