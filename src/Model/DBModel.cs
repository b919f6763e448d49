/*
 * Entity Framework entity classes in which a Diplom owns collections of Grade and Course rows, and
 * each of those rows points back to its Diplom. GradeName and CourseName are standalone tables
 * that each hold one required name. The Key, Required and MaxLength attributes define primary
 * keys, non-null columns and column lengths, and Entity Framework checks them on save.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;

namespace FillBlank.Model
{
    public class Diplom
    {
        /// <summary>
        /// The collections start empty so a new Diplom can take grades and courses before it is
        /// saved.
        /// </summary>
        public Diplom()
        {
            Grades = new ObservableCollection<Grade>();
            Courses = new ObservableCollection<Course>();
        }
        

        [Key]
        public int Id { get; set; }
        [Required]
        [MaxLength(20)]
        public string D1 { get; set; }
        [Required]
        public DateTime D2 { get; set; }
        [Required]
        [MaxLength(80)]
        public string D3 { get; set; }
        [MaxLength(160)]
        public string D4 { get; set; }
        [MaxLength(160)]
        public string D5 { get; set; }
        [MaxLength(10)]
        public string D6 { get; set; }
        public DateTime D7D8 { get; set; }
        [MaxLength(40)]
        public string D9 { get; set; }
        [MaxLength(40)]
        public string D10D11 { get; set; }
        public DateTime F22 { get; set; }
        [MaxLength(160)]
        public string F23 { get; set; }
        [MaxLength(80)]
        public string F26 { get; set; }
        [MaxLength(80)]
        public string F30 { get; set; }
        [MaxLength(320)]
        public string F14 { get; set; }
        
        /// <summary>
        /// Virtual navigation collections let Entity Framework lazy-load the children and track
        /// additions through its proxies.
        /// </summary>
        public virtual ObservableCollection<Grade> Grades { get; set; }
        public virtual ObservableCollection<Course> Courses { get; set; }
    }

    public class Course
    {
        [Key]
        public int Id { get; set; }
        public int NameId { get; set; }
        public int MarkId { get; set; }
        public virtual Diplom Diplom { get; set; }
    }

    public class CourseName
    {
        [Key]
        public int Id { get; set; }
        [Required]
        [MaxLength(160)]
        public string Name { get; set; }
    }


    public class Grade
    {
        [Key]
        public int Id { get; set; }
        public int NameId { get; set; }
        [MaxLength(20)]
        public string NbHours { get; set; }
        public int MarkId { get; set; }
        /// <summary>
        /// Unlike Course.Diplom, this navigation is not virtual, so it is not lazy-loaded.
        /// </summary>
        public Diplom Diplom { get; set; }
    }

    public class GradeName
    {
        [Key]
        public int Id { get; set; }
        [Required]
        [MaxLength(160)]
        public string Name { get; set; }
    }

   
}
