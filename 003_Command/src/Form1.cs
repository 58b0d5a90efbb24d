using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace Command
{
	public class Form1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Both stacks hold only ICommand objects, because the handlers cast on Pop and anything
		/// else pushed would throw InvalidCastException.
		/// </summary>
		private System.Collections.Stack _Undo;
		private System.Collections.Stack _Redo;

		#region Froms Controls declarations
		private System.Windows.Forms.Button btnSumar;
		private System.Windows.Forms.TextBox txtv1;
		private System.Windows.Forms.TextBox txtv2;
		private System.Windows.Forms.TextBox txtResultado;
		private System.Windows.Forms.Button btnDeshacer;
		private System.Windows.Forms.Button btnRehacer;
		private System.Windows.Forms.Label lblDesHacer;
		private System.Windows.Forms.Label lblRehacer;
		private System.Windows.Forms.Button btnRestar;
		#endregion
		private System.ComponentModel.Container components = null;

		public Form1()
		{
			InitializeComponent();
			// Declaracion de las colas UNDO y REDO
			_Undo = new System.Collections.Stack();
			_Redo = new System.Collections.Stack();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
				if(components != null)
					components.Dispose();
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.btnSumar = new System.Windows.Forms.Button();
			this.txtv1 = new System.Windows.Forms.TextBox();
			this.txtv2 = new System.Windows.Forms.TextBox();
			this.txtResultado = new System.Windows.Forms.TextBox();
			this.btnDeshacer = new System.Windows.Forms.Button();
			this.btnRehacer = new System.Windows.Forms.Button();
			this.lblDesHacer = new System.Windows.Forms.Label();
			this.lblRehacer = new System.Windows.Forms.Label();
			this.btnRestar = new System.Windows.Forms.Button();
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
			// txtv1
			// 
			this.txtv1.Location = new System.Drawing.Point(104, 24);
			this.txtv1.Name = "txtv1";
			this.txtv1.Size = new System.Drawing.Size(40, 20);
			this.txtv1.TabIndex = 1;
			this.txtv1.Text = "";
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
			// Form1
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(424, 230);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.btnRestar,
				this.lblRehacer,
				this.lblDesHacer,
				this.btnRehacer,
				this.btnDeshacer,
				this.txtResultado,
				this.txtv2,
				this.txtv1,
				this.btnSumar
															  });
			this.Name = "Form1";
			this.Text = "Form1";
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Windows Forms needs a single-threaded apartment on the UI thread for COM-based features
		/// such as the clipboard and common dialogs.
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.Run(new Form1());
		}

        #region Control Methods
		private void btnSumar_Click(object sender, System.EventArgs e)
		{
			// int.Parse throws on empty or non-numeric text, or on values outside the int range,
			// before anything is pushed, so both stacks stay unchanged.
			ICommand cmdSum = new CmdSumar(int.Parse(this.txtv1.Text), int.Parse(this.txtv2.Text));
			// Ejecutamos el comando
			cmdSum.Hacer();
			this.txtResultado.Text = cmdSum.ToString();
			// Grabamos la operacion en la cola correspondiente
			_Undo.Push(cmdSum);
			// A new operation drops the undone ones, which no longer follow it
			_Redo.Clear();
			// Actualizamos el indicador de acciones pendientes a deshacer
			this.lblDesHacer.Text = _Undo.Count.ToString();
			this.lblRehacer.Text = _Redo.Count.ToString();
		}

		private void btnRestar_Click(object sender, System.EventArgs e)
		{
			// The same parsing rule applies as for Sumar: a failed parse leaves the stacks
			// untouched.
			ICommand cmdRestar = new CmdRestar(int.Parse(this.txtv1.Text), int.Parse(this.txtv2.Text));
			// Ejecutamos el comando
			cmdRestar.Hacer();
			this.txtResultado.Text = cmdRestar.ToString();
			// Grabamos la operacion en la cola correspondiente
			_Undo.Push(cmdRestar);
			// A new operation drops the undone ones, which no longer follow it
			_Redo.Clear();
			// Actualizamos el indicador de acciones pendientes a deshacer
			this.lblDesHacer.Text = _Undo.Count.ToString();
			this.lblRehacer.Text = _Redo.Count.ToString();
		}

		private void btnDeshacer_Click(object sender, System.EventArgs e)
		{
			// Debemos controlar que haya algo para poder iterar hacia atras
			if (_Undo.Count>0)
			{
				// Obtenemos el objeto desde la cola UNDO
				ICommand ourCommand = (ICommand) _Undo.Pop();
				// Deshacemos
				ourCommand.DesHacer();
				// After DesHacer the shown value is this command's first operand, not the result
				// of the command pushed before it.
				this.txtResultado.Text = ourCommand.ToString();
				// Lo agregamos a las acciones deshechas
				_Redo.Push(ourCommand);
			}
			// Actualizamos la ventana con los indicadores de Acciones UNDO - REDO
			this.lblDesHacer.Text = _Undo.Count.ToString();
			this.lblRehacer.Text = _Redo.Count.ToString();
		}

		private void btnRehacer_Click(object sender, System.EventArgs e)
		{
			// Debemos controlar que haya algo en la cola REDO
			if (_Redo.Count>0)
			{
				// Obtenemos el objeto desde la cola REDO
				ICommand ourCommand = (ICommand) _Redo.Pop();
				// Rehacemos
				ourCommand.Hacer();
				// Hacer recomputes from the stored operands, so redo shows the same result as the
				// original run.
				this.txtResultado.Text = ourCommand.ToString();
				// Lo agregamos a las acciones a deshacer
				_Undo.Push(ourCommand);
			}
			// Actualizamos la ventana con los indicadores de Acciones UNDO - REDO
			this.lblDesHacer.Text = _Undo.Count.ToString();
			this.lblRehacer.Text = _Redo.Count.ToString();
		}
        #endregion
	}
}
