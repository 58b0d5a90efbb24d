/*
 * Windows form that drives one running integer through the shared CommandManager instance. Sumar,
 * Restar and Macro build a command from the current value, run Hacer, adopt its Resultado and push
 * it onto the undo stack, which clears redo. Deshacer, Rehacer and the counted undo pop commands
 * and adopt the Resultado of the last one handled. Each handler then refreshes the display through
 * ActualizarContadores.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using CommandManager;
namespace CommandManager
{
	public class Form1 : System.Windows.Forms.Form
	{
		int _currentValue;
		private System.Windows.Forms.Button btnSumar;
		private System.Windows.Forms.TextBox txtv2;
		private System.Windows.Forms.TextBox txtResultado;
		private System.Windows.Forms.Button btnDeshacer;
		private System.Windows.Forms.Button btnRehacer;
		private System.Windows.Forms.Label lblDesHacer;
		private System.Windows.Forms.Label lblRehacer;
		private System.Windows.Forms.Button btnRestar;
		private System.Windows.Forms.Button btnLimpiar;
		private System.Windows.Forms.Button btnDeshacerCantidad;
		private System.Windows.Forms.NumericUpDown nudDesHacer;
		private System.Windows.Forms.Button btnMacro;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Form1()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnSumar = new System.Windows.Forms.Button();
			this.txtv2 = new System.Windows.Forms.TextBox();
			this.txtResultado = new System.Windows.Forms.TextBox();
			this.btnDeshacer = new System.Windows.Forms.Button();
			this.btnRehacer = new System.Windows.Forms.Button();
			this.lblDesHacer = new System.Windows.Forms.Label();
			this.lblRehacer = new System.Windows.Forms.Label();
			this.btnRestar = new System.Windows.Forms.Button();
			this.btnLimpiar = new System.Windows.Forms.Button();
			this.btnDeshacerCantidad = new System.Windows.Forms.Button();
			this.nudDesHacer = new System.Windows.Forms.NumericUpDown();
			this.btnMacro = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.nudDesHacer)).BeginInit();
			this.SuspendLayout();
			// 
			// btnSumar
			// 
			this.btnSumar.Location = new System.Drawing.Point(184, 24);
			this.btnSumar.Name = "btnSumar";
			this.btnSumar.TabIndex = 0;
			this.btnSumar.Text = "Sumar";
			this.btnSumar.Click += new System.EventHandler(this.btnSumar_Click);
			// 
			// txtv2
			// 
			this.txtv2.Location = new System.Drawing.Point(104, 72);
			this.txtv2.Name = "txtv2";
			this.txtv2.Size = new System.Drawing.Size(40, 20);
			this.txtv2.TabIndex = 2;
			this.txtv2.Text = "";
			// 
			// txtResultado
			// 
			this.txtResultado.Location = new System.Drawing.Point(40, 128);
			this.txtResultado.Name = "txtResultado";
			this.txtResultado.Size = new System.Drawing.Size(112, 20);
			this.txtResultado.TabIndex = 3;
			this.txtResultado.Text = "";
			// 
			// btnDeshacer
			// 
			this.btnDeshacer.Location = new System.Drawing.Point(184, 104);
			this.btnDeshacer.Name = "btnDeshacer";
			this.btnDeshacer.TabIndex = 4;
			this.btnDeshacer.Text = "Deshacer";
			this.btnDeshacer.Click += new System.EventHandler(this.btnDeshacer_Click);
			// 
			// btnRehacer
			// 
			this.btnRehacer.Location = new System.Drawing.Point(184, 128);
			this.btnRehacer.Name = "btnRehacer";
			this.btnRehacer.TabIndex = 5;
			this.btnRehacer.Text = "Rehacer";
			this.btnRehacer.Click += new System.EventHandler(this.btnRehacer_Click);
			// 
			// lblDesHacer
			// 
			this.lblDesHacer.Location = new System.Drawing.Point(264, 104);
			this.lblDesHacer.Name = "lblDesHacer";
			this.lblDesHacer.Size = new System.Drawing.Size(56, 16);
			this.lblDesHacer.TabIndex = 6;
			// 
			// lblRehacer
			// 
			this.lblRehacer.Location = new System.Drawing.Point(264, 136);
			this.lblRehacer.Name = "lblRehacer";
			this.lblRehacer.Size = new System.Drawing.Size(56, 16);
			this.lblRehacer.TabIndex = 7;
			// 
			// btnRestar
			// 
			this.btnRestar.Location = new System.Drawing.Point(184, 56);
			this.btnRestar.Name = "btnRestar";
			this.btnRestar.TabIndex = 8;
			this.btnRestar.Text = "Restar";
			this.btnRestar.Click += new System.EventHandler(this.btnRestar_Click);
			// 
			// btnLimpiar
			// 
			this.btnLimpiar.Location = new System.Drawing.Point(320, 48);
			this.btnLimpiar.Name = "btnLimpiar";
			this.btnLimpiar.TabIndex = 9;
			this.btnLimpiar.Text = "Limpìar";
			this.btnLimpiar.Click += new System.EventHandler(this.btnLimpiar_Click);
			// 
			// btnDeshacerCantidad
			// 
			this.btnDeshacerCantidad.Location = new System.Drawing.Point(328, 104);
			this.btnDeshacerCantidad.Name = "btnDeshacerCantidad";
			this.btnDeshacerCantidad.TabIndex = 10;
			this.btnDeshacerCantidad.Text = "DesHacer";
			this.btnDeshacerCantidad.Click += new System.EventHandler(this.btnDeshacerCantidad_Click);
			// 
			// nudDesHacer
			// 
			this.nudDesHacer.Location = new System.Drawing.Point(408, 104);
			this.nudDesHacer.Name = "nudDesHacer";
			this.nudDesHacer.Size = new System.Drawing.Size(32, 20);
			this.nudDesHacer.TabIndex = 11;
			// 
			// btnMacro
			// 
			this.btnMacro.Location = new System.Drawing.Point(432, 24);
			this.btnMacro.Name = "btnMacro";
			this.btnMacro.TabIndex = 12;
			this.btnMacro.Text = "Macro";
			this.btnMacro.Click += new System.EventHandler(this.btnMacro_Click);
			// 
			// Form1
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(528, 174);
			this.Controls.Add(this.btnMacro);
			this.Controls.Add(this.nudDesHacer);
			this.Controls.Add(this.btnDeshacerCantidad);
			this.Controls.Add(this.btnLimpiar);
			this.Controls.Add(this.btnRestar);
			this.Controls.Add(this.lblRehacer);
			this.Controls.Add(this.lblDesHacer);
			this.Controls.Add(this.btnRehacer);
			this.Controls.Add(this.btnDeshacer);
			this.Controls.Add(this.txtResultado);
			this.Controls.Add(this.txtv2);
			this.Controls.Add(this.btnSumar);
			this.Name = "Form1";
			this.Text = "Form1";
			((System.ComponentModel.ISupportInitialize)(this.nudDesHacer)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			Application.Run(new Form1());
		}

		/// <summary>
		/// Int32.Parse throws FormatException if txtv2 is empty or not a whole number, and then no
		/// command is stored.
		/// </summary>
		private void btnSumar_Click(object sender, System.EventArgs e)
		{
			//crear comando suma
			ICommand cmdSuma=CommandManager.GetInstance().CrearSuma(this._currentValue
				,Int32.Parse(this.txtv2.Text));
			//ejecutar el comando hacer
			cmdSuma.Hacer();
			//almacenar el resultado
			this._currentValue=cmdSuma.Resultado;
			//almacenar el comando en la cola de deshacer
			CommandManager.GetInstance().AgregarUndo(cmdSuma);
			//actualizar los contadores en el formulario
			this.ActualizarContadores();

		}

		private void btnDeshacer_Click(object sender, System.EventArgs e)
		{
			//Deshacer la ultima operacion
			ICommand cmd =CommandManager.GetInstance().Undo(1);
			// For a sum or subtraction, DesHacer leaves Resultado at the value the command started
			// from, so 10 plus 5 goes from 15 back to 10. Undo(1) throws ArgumentException when
			// the undo stack is empty.
			this._currentValue=cmd.Resultado;
			this.ActualizarContadores();
			
		}
		private void ActualizarContadores()
		{
			this.txtResultado.Text=this._currentValue.ToString();
			this.lblDesHacer.Text=CommandManager.GetInstance().CantidadUndo().ToString();
			this.lblRehacer.Text=CommandManager.GetInstance().CantidadRedo().ToString();
			// Capping the spinner at the undo count stops btnDeshacerCantidad from asking for more
			// steps than Undo allows; NumericUpDown lowers its Value when Maximum drops below it.
			this.nudDesHacer.Maximum=CommandManager.GetInstance().CantidadUndo();
		}

		private void btnRehacer_Click(object sender, System.EventArgs e)
		{
			// Redo reruns Hacer on the most recently undone command; it throws ArgumentException
			// when nothing has been undone or a new command has cleared the redo stack.
			ICommand cmd=CommandManager.GetInstance().Redo(1);
			this._currentValue=cmd.Resultado;
			this.ActualizarContadores();
			

		}

		private void btnRestar_Click(object sender, System.EventArgs e)
		{
			//Crear el comando restar
			ICommand cmdRestar=CommandManager.GetInstance().CrearResta(this._currentValue ,Int32.Parse(this.txtv2.Text) );
			cmdRestar.Hacer();
			this._currentValue=cmdRestar.Resultado;
			CommandManager.GetInstance().AgregarUndo(cmdRestar);
			this.ActualizarContadores();
			
		}

		private void btnLimpiar_Click(object sender, System.EventArgs e)
		{
			this._currentValue=0;
			// Both stacks are emptied along with the value, so commands built from older values
			// cannot be undone onto the reset total.
			CommandManager.GetInstance().VaciarColas();
			this.ActualizarContadores();
		}

		private void btnDeshacerCantidad_Click(object sender, System.EventArgs e)
		{
			//deshacer el numero de operacioens que indique el nup
			ICommand cmd=CommandManager.GetInstance().Undo((int)this.nudDesHacer.Value);
			// Resultado comes from the last command popped, which is the oldest of those undone,
			// so undoing 3 steps lands on the value from before the third most recent command. A
			// spinner value of 0 makes Undo throw.
			this._currentValue=cmd.Resultado;
			this.ActualizarContadores();
		}

		private void btnMacro_Click(object sender, System.EventArgs e)
		{
			//Crear un comando macro
			ICommand cmdMacro=CommandManager.GetInstance().CrearMacro();
			//crear las sumas de la macro
			cmdMacro.Agregar(CommandManager.GetInstance().CrearSuma(this._currentValue,5));
			// Every child is built from the same starting value, so the macro's Resultado is that
			// value plus 100 from the last child; starting from 10 it is 110.
			cmdMacro.Agregar(CommandManager.GetInstance().CrearSuma(this._currentValue,100));
			cmdMacro.Agregar(CommandManager.GetInstance().CrearSuma(this._currentValue,100));
			cmdMacro.Agregar(CommandManager.GetInstance().CrearSuma(this._currentValue,100));
			cmdMacro.Agregar(CommandManager.GetInstance().CrearSuma(this._currentValue,100));
			cmdMacro.Agregar(CommandManager.GetInstance().CrearSuma(this._currentValue,100));
			cmdMacro.Agregar(CommandManager.GetInstance().CrearSuma(this._currentValue,100));
			cmdMacro.Agregar(CommandManager.GetInstance().CrearSuma(this._currentValue,100));
			cmdMacro.Agregar(CommandManager.GetInstance().CrearSuma(this._currentValue,100));
			// ejecutar el comando macro
			cmdMacro.Hacer();
			this._currentValue=cmdMacro.Resultado;
			//Agregar la macro en la cola de deshacer
			CommandManager.GetInstance().AgregarUndo(cmdMacro);
			//actualizar los contadores
			this.ActualizarContadores();			
		}
	}
}
